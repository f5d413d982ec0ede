/*
 * Holds the client's process-wide state as static members: version, device and user sessions,
 * server time data, reference lists, a fast-scan timeout and the last scan time. Properties have
 * private setters and change only through the Set methods. Several of those methods reject input
 * instead of storing it: dates before the year 2000, null or empty lists, and timeouts outside 300
 * to 10000 milliseconds. Current time is derived rather than read from the local clock.
 * SetRemoteServerTime stores the server time, SetSystemRuningAtRemoteTick marks a monotonic
 * millisecond counter, and GetSystemCurrentDate adds the milliseconds elapsed since that mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services;

using DRARELOR.Scan.Core.Models;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Dao.Query;
using DRARELOR.Scan.ClientData.Dao.Dal;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using DRARELOR.Scan.ClientData.Common;

namespace System
{
    /// <summary>
    /// 全局变量定义
    /// </summary>
    public class GlobalCfg
    {
        /// <summary>
        /// 软件版本
        /// </summary>
        public static string SoftVersion
            {
            get;
            // Null until SetSoftVersion runs.
            private set;
            }

        /// <summary>
        /// 程序文件版本（设备配置里没有版本时用它）
        /// </summary>
        public static string get_QRCodeFromLabel_Version => System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "";

        /// <summary>
        /// 纯 CSV 方式上传：为 true 时上传成功的记录不从运行时队列移除，等点击成功按钮时再移除
        /// </summary>
        public static bool RuntimeCsvRowFlag = false;


        /// <summary>
        /// 设备登录信息
        /// </summary>
        public static DRARELOR.Scan.Models.DeviceLoginResponse DeviceSession
            {
            get;
            // Null until SetDeviceSession runs, and that setter also accepts null.
            private set;
            }

        /// <summary>
        /// 用户登录信息
        /// </summary>
        public static SSOUserInfoModel UserSession
            {
            get;
            private set;
            }

        /// <summary>
        /// 服务器时间对比本地的毫秒差为多少
        /// </summary>
        public static double ServerTimespan
            {
            get;
            // Stored by SetServerTimespan with no range check; it is 0 until then.
            private set;
            }

        /// <summary>
        /// 远程服务器的时间
        /// </summary>
        public static DateTime RemoteServerTime
            {
            get;
            // Set to the local clock when the class is initialised, so reads made before any
            // server time arrives return local time.
            private set;
            } = DateTime.Now;

        /// <summary>
        /// 最后一次登录时间
        /// </summary>
        public static DateTime UserLoginTime
            {
            get;
            private set;
            } = DateTime.Now;

        /// <summary>
        /// 判断网络是否中断
        /// </summary>
        public static bool NetworkBreaked = false;

        /// <summary>
        /// 正则表达式参数
        /// </summary>
        public static DRARELORRegexVO Regex
            {
            get;
            private set;
            }

        /// <summary>
        /// 货物参数
        /// </summary>
        public static IList<DRARELORBasicVO> Goods
            {
            get;
            // Starts as an empty list, and SetGoods never stores null or an empty list, so Goods
            // is never null; Classes and WarmLayerTypes work the same way.
            private set;
            } = new List<DRARELORBasicVO>();

        /// <summary>
        /// 新加参数 合单子类型
        /// </summary>
        public static IList<DRARELORBasicVO> Classes
            {
            get;
            private set;
            } = new List<DRARELORBasicVO>();

        /// <summary>
        /// 暑期暖心层 活动类型
        /// </summary>
        public static IList<DRARELORBasicVO> WarmLayerTypes
            {
            get;
            private set;
            } = new List<DRARELORBasicVO>();

        /// <summary>
        /// 获取系统开机以来运行了多少时间
        /// </summary>
        /// <returns>结果</returns>
        // Stand-in for kernel32 GetTickCount64 (Windows only): the monotonic Stopwatch clock in milliseconds.
        private static ulong GetTickCount64() => (ulong)(System.Diagnostics.Stopwatch.GetTimestamp() / (System.Diagnostics.Stopwatch.Frequency / 1000));



        /// <summary>
        /// 是否能够保持登录
        /// </summary>
        public static bool CanLoginLong
            {
            get;
            private set;
            } = false;

        /// <summary>
        /// 系统登录的时间
        /// </summary>
        private static long SystemRuningAtLoginTick = int.MaxValue;

        /// <summary>
        /// 远程时间的TICK标记
        /// </summary>
        private static long SystemRuningAtRemoteTick = int.MaxValue;
        
        /// <summary>
        /// 给予速扫超时时间
        /// 默认1500毫秒
        /// </summary>
        public static int FastScanHttpTimeout
            {
            get;
            // The 1500 ms default comes only from SetFastScanHttpTimeout; until that method is
            // called the value is 0.
            private set;
            }

        /// <summary>
        /// 扫描时间，系统使用
        /// </summary>
        public static DateTime LastScanTime = DateTime.Now;

        /// <summary>
        /// 设置软件版本
        /// </summary>
        public static void SetSoftVersion(string value)
            {
            SoftVersion = value;
            }

        /// <summary>
        /// 设置用户会话信息
        /// </summary>
        public static void SetUserSession(SSOUserInfoModel value)
            {
            UserSession = value;
            }

        /// <summary>
        /// 设置设备会话信息
        /// </summary>
        public static void SetDeviceSession(DRARELOR.Scan.Models.DeviceLoginResponse value)
            {
            DeviceSession = value;
            }

        /// <summary>
        /// 设置服务器的时间
        /// </summary>
        public static void SetRemoteServerTime(DateTime value)
            {
            // The value is logged before the check, so rejected values show up in the log too.
            NewLife.Log.XTrace.WriteLine($"服务器时间，转换为{value}");
            // Years before 2000, such as default(DateTime) with year 1, are ignored and the
            // earlier value stays.
            if (value.Year < 2000)
                {
                return;
                }
            RemoteServerTime = value;
            }

        /// <summary>
        /// 设置用户登录的时间
        /// </summary>
        public static void SetUserLoginTime(DateTime value)
            {
            if (value.Year < 2000)
                {
                return;
                }
            UserLoginTime = value;
            }

        /// <summary>
        /// 设置服务器时间和本地的时间差
        /// </summary>
        public static void SetServerTimespan(double value)
            {
            ServerTimespan = value;
            }

        /// <summary>
        /// 设置正则表达式
        /// </summary>
        public static void SetRegex(DRARELORRegexVO value)
            {
            Regex = value;
            }

        /// <summary>
        /// 设置货物参数
        /// </summary>
        public static void SetGoods(IList<DRARELORBasicVO> value)
            {
            if (value != null && value.Any())
                {
                // Stored by reference, not copied, so later changes to the caller's list show
                // through Goods.
                Goods = value;
                }
            }

        public static void SetClasses(IList<DRARELORBasicVO> value)
            {
            if (value != null && value.Any())
                {
                Classes = value;
                }
            }

        public static void SetWarmLayerTypes(IList<DRARELORBasicVO> value)
            {
            if (value != null && value.Any())
                {
                WarmLayerTypes = value;
                }
            }

        /// <summary>
        /// 设置速扫超时时间
        /// </summary>
        public static void SetFastScanHttpTimeout(int value)
            {
            // Out-of-range values are replaced with 1500 instead of being clamped to the nearest
            // bound: 299 and 10001 both become 1500, while 300 and 10000 are kept.
            if (value > 10000 || value < 300)
                {
                value = 1500;
                }
            FastScanHttpTimeout= value;
            }

        /// <summary>
        /// 设置最后一次的扫描时间
        /// </summary>
        public static void SetLastScanTime(DateTime value)
            {
            if (value.Year < 2000)
                {
                return;
                }
            LastScanTime = value;
            }

        /// <summary>
        /// 设置是否能够保持登录
        /// </summary>
        public static void SetCanLoginLong(bool value)
            {
            CanLoginLong = value;
            }

        /// <summary>
        /// 设置登录时候的系统时间
        /// </summary>
        public static void SetSystemRuningAtLoginTick(long value)
            {
            // Stores an absolute counter reading: the current monotonic milliseconds plus the
            // given offset. Example: with the counter at 1,000,000 and value 0, it stores
            // 1,000,000.
            SystemRuningAtLoginTick = GetWindowCurrentTicks() + value;
            }

        /// <summary>
        /// 设置远程时间的TICK标记
        /// </summary>
        public static void SetSystemRuningAtRemoteTick(long value)
            {
            // GetSystemCurrentDate measures elapsed time from this mark, so a positive offset
            // makes the derived time lag by that many milliseconds and a negative offset makes it
            // run ahead.
            SystemRuningAtRemoteTick = GetWindowCurrentTicks() + value;
            }

        /// <summary>
        /// 获取系统实际的本地时间
        /// </summary>
        public static DateTime GetSystemCurrentDate()
            {
            //获取本地系统运行时间
            long remoteTickSub = GetWindowCurrentTicks() - SystemRuningAtRemoteTick;
            // Example: RemoteServerTime 10:00:00, mark 5,000,000 and counter now 5,090,000 give
            // 90,000 ms, so the result is 10:01:30. Before the mark is set it holds int.MaxValue,
            // and while the counter is below that the difference is negative, so the result falls
            // before RemoteServerTime.
            return RemoteServerTime.AddMilliseconds(remoteTickSub);
            }

        public static long GetWindowCurrentTicks()
            {
            // GetTickCount64 turns Stopwatch timestamps into milliseconds, which keep rising even
            // when the wall clock is changed; only the difference between two readings has
            // meaning.
            return Convert.ToInt64(GetTickCount64());
            }

        /// <summary>
        /// 获取系统登录的时间
        /// </summary>
        public static DateTime GetSystemLoginDate()
            {
            // Returns the stored login time as it is, without the tick adjustment that
            // GetSystemCurrentDate applies.
            return UserLoginTime;
            }
        }
}
