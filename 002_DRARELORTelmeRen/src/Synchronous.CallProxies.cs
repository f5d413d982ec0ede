/*
 * Wraps small operations in static methods that take and return plain object values and cast them
 * inside, so callers pass untyped arguments and get back a result of the expected runtime type.
 * Every method is marked NoInlining, so each stays a separate call and is not merged into its
 * callers. The methods keep no state of their own; they act only on their arguments or on static
 * properties such as the web host and the bill SQLite connection. An argument of the wrong runtime
 * type throws InvalidCastException at the cast, before any work is done.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.WayBill.Utilities;
namespace DRARELOR.TelmeRen
{
	/// <summary>
    /// 同步功能
    /// </summary>
    public partial class Synchronous
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150601()
        {
            // Each upgrade check only forwards to the matching Upgrade method of this class and
            // returns its bool unchanged, so the result and any exception come from that method.
            return Upgrade20150601();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150604()
        {
            return Upgrade20150604();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150606()
        {
            return Upgrade20150606();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150706()
        {
            return Upgrade20150706();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150728()
        {
            return Upgrade20150728();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150820()
        {
            return Upgrade20150820();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20150918()
        {
            return Upgrade20150918();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20151108()
        {
            return Upgrade20151108();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20151124()
        {
            return Upgrade20151124();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20151228()
        {
            return Upgrade20151228();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20160118()
        {
            return Upgrade20160118();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20160527()
        {
            return Upgrade20160527();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckUpgrade20160901()
        {
            return Upgrade20160901();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteUserException(object userInfo, object exception, object fileName)
        {
            // The arguments must be, in order, a BaseUserInfo, an Exception and a string; a null
            // passes each cast as null.
            FileUtil.WriteException((BaseUserInfo)userInfo, (Exception)exception, (string)fileName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            // Gives a fixed true on every call; AlwaysFalse below is its fixed false counterpart.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// The argument must be a Thread that has not yet been started, since starting a thread a
        /// second time throws ThreadStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseDateTime(object text)
        {
            // DateTime.Parse reads the text with the current culture; a null string throws
            // ArgumentNullException and unreadable text throws FormatException.
            return DateTime.Parse((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ExecuteNonQuery(object dbHelper, object commandText)
        {
            // Runs the command text on the helper it is given and returns the count the helper
            // reports; the helper is neither opened nor closed here, so its owner must call
            // CloseDbHelper.
            return ((IDbHelper)dbHelper).ExecuteNonQuery((string)commandText);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentDateTime()
        {
            // Local time, as DateTime.Now gives it; the clock is read afresh on each call.
            return DateTime.Now;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object values)
        {
            // The argument must be a string array; string.Concat treats null elements as empty, so
            // {"a", null, "b"} gives "ab".
            return string.Concat((String[])values);
        }
        /// <summary>
        /// A null argument throws NullReferenceException when Dispose is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompanyId(object userInfo)
        {
            // The id is returned as object, and a null user throws NullReferenceException.
            return ((BaseUserInfo)userInfo).CompanyId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // Null parts count as empty, so ("x", null, "y") yields "xy".
            return string.Concat((string)first, (string)second, (string)third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebHost()
        {
            return BaseSystemInfo.WebHost;
        }
        /// <summary>
        /// Closes the helper it is given, so call it after ExecuteNonQuery or ExecuteScalar have
        /// finished with that helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDbHelper(object dbHelper)
        {
            ((IDbHelper)dbHelper).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object exception)
        {
            // Logs through LogUtil with no user context, unlike WriteUserException, which also
            // passes a BaseUserInfo and a string.
            LogUtil.WriteException((Exception)exception);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetBillSqliteConnection()
        {
            // Returns the static DrarelorBillSqliteConnection value as object, so callers must cast
            // it back.
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExecuteScalar(object dbHelper, object commandText)
        {
            // Returns the query's scalar result as object; pass it to ToInt32 for a number.
            return ((IDbHelper)dbHelper).ExecuteScalar((string)commandText);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(object value)
        {
            // Convert.ToInt32 maps null to 0, rounds halves to even (2.5 gives 2, 3.5 gives 4) and
            // throws InvalidCastException for DBNull.Value.
            return Convert.ToInt32(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeLegacyInitializer()
        {
            // Nothing here catches exceptions, so any exception from Initialize passes to the
            // caller.
            ModuleHost.AppBootstrap.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeBootstrapInitializer()
        {
            Startup2.BootstrapInitializer.Initialize();
        }
    }
}
