/*
 * Plain data classes describing a device and its exchanges with a server, with no logic beyond
 * auto-properties, so every string starts null and every number starts at zero until a caller
 * assigns it. A login request, DeviceLoginInfo, carries credentials plus a nested DeviceInfo
 * snapshot, and DeviceLoginResponse returns a code, secret, name, token and version.
 * DevicePingInfo carries memory, disk, CPU, port, process and delay figures, and
 * DevicePingResponse answers with times and an array of CommandModel entries. DeviceInfo and
 * DevicePingInfo share AvailableMemory, CpuRate, Macs and COMs with matching types, but Time is a
 * DateTime in DeviceInfo and an Int64 in DevicePingInfo.
 */
using System;

namespace DRARELOR.Scan.Models
{
    /// <summary>设备信息</summary>
    public class DeviceInfo
    {
        /// <summary>本机在计时表（DeviceService.TimeDic）里的键</summary>
        public const string MyKey = "MyKey";

        #region 属性

        /// <summary>版本号</summary>
        public String Version { get; set; }

        /// <summary>编译时间</summary>
        public DateTime Compile { get; set; }

        /// <summary>系统名称</summary>
        public String OSName { get; set; }

        /// <summary>系统版本</summary>
        public String OSVersion { get; set; }

        /// <summary>机器名称</summary>
        public String MachineName { get; set; }

        /// <summary>用户名</summary>
        public String UserName { get; set; }

        /// <summary>处理器个数</summary>
        public Int32 ProcessorCount { get; set; }

        /// <summary>总物理内存</summary>
        public UInt64 Memory { get; set; }

        /// <summary>可用物理内存</summary>
        public UInt64 AvailableMemory { get; set; }

        /// <summary>处理器</summary>
        public String Processor { get; set; }

        /// <summary>CPUID</summary>
        public String CpuID { get; set; }

        /// <summary>CPU使用百分比</summary>
        public Single CpuRate { get; set; }

        /// <summary>硬盘ID</summary>
        public String UUID { get; set; }

        /// <summary>系统GUID</summary>
        public String MachineGuid { get; set; }

        /// <summary>MAC地址列表</summary>
        public String Macs { get; set; }

        /// <summary>出口MAC地址</summary>
        public String NetMac { get; set; }

        /// <summary>IP地址列表</summary>
        public String IpAddress { get; set; }

        /// <summary>系统串口</summary>
        public String COMs { get; set; }

        /// <summary>安装路径</summary>
        public String InstallPath { get; set; }

        /// <summary>运行时完整版本</summary>
        public String Runtime { get; set; }

        /// <summary>屏幕宽度</summary>
        public Int32 ScreenWidth { get; set; }

        /// <summary>屏幕高度</summary>
        public Int32 ScreenHeight { get; set; }

        /// <summary>DPI X</summary>
        public Single DpiX { get; set; }

        /// <summary>DPI Y</summary>
        public Single DpiY { get; set; }

        /// <summary>客户端时间</summary>
        public DateTime Time { get; set; }

        /// <summary>分辨率</summary>
        public String Resolution { get; set; }

        /// <summary>日志大小</summary>
        public Double LogSize { get; set; }

        /// <summary>磁盘空间使用比（使用剩余）</summary>
        public String DiskUsage { get; set; }

        /// <summary>磁盘硬盘唯一码</summary>
        public String DiskID { get; set; }
        #endregion
    }
    /// <summary>设备登录请求信息</summary>
    public class DeviceLoginInfo
    {
        /// <summary>设备编号</summary>
        public String Code { get; set; }

        /// <summary>通信密钥</summary>
        public String Secret { get; set; }

        /// <summary>产品编号</summary>
        public String ProductCode { get; set; }

        /// <summary>产品密钥</summary>
        public String ProductSecret { get; set; }

        /// <summary>执行者编号</summary>
        public String ExeGuid { get; set; }

        /// <summary>设备信息</summary>
        public DeviceInfo Device { get; set; }
    }

    /// <summary>设备登录响应</summary>
    public class DeviceLoginResponse
    {
        /// <summary>设备编码</summary>
        public String Code { get; set; }

        /// <summary>通信密钥</summary>
        public String Secret { get; set; }

        /// <summary>设备名</summary>
        public String Name { get; set; }

        /// <summary>设备站点</summary>
        public String PdaCode { get; set; }

        /// <summary>令牌</summary>
        public String Token { get; set; }

        /// <summary>设备最新版本</summary>
        public String Version { get; set; }
    }

    /// <summary>设备Ping信息</summary>
    public class DevicePingInfo
    {
        /// <summary>可用物理内存</summary>
        public UInt64 AvailableMemory { get; set; }

        /// <summary>可用硬盘</summary>
        public UInt64 FreeSpace { get; set; }

        /// <summary>CPU使用百分比</summary>
        public Single CpuRate { get; set; }

        /// <summary>MAC地址列表</summary>
        public String Macs { get; set; }

        /// <summary>系统串口</summary>
        public String COMs { get; set; }

        /// <summary>进程</summary>
        public String Processes { get; set; }

        /// <summary>客户端时间</summary>
        public Int64 Time { get; set; }

        /// <summary>上次Ping花费的时间，毫秒</summary>
        public Int32 Delay { get; set; }

        /// <summary>设备特性数据统计</summary>
        public String Feature { get; set; }
    }

    /// <summary>
    /// Answer to a ping. Time is an Int64 like DevicePingInfo.Time, so the value sent can come back
    /// unchanged, while ServerTime is a DateTime, so the two clocks arrive in different forms.
    /// Commands stays null unless set, so a reader must check it before iterating; null and an
    /// empty array are distinct states here.
    /// </summary>
    public class DevicePingResponse
    {
        /// <summary>客户端时间，原样返回</summary>
        public Int64 Time { get; set; }

        /// <summary>服务器当前时间</summary>
        public DateTime ServerTime { get; set; }

        /// <summary>同步的命令</summary>
        public CommandModel[] Commands { get; set; }
    }

    /// <summary>
    /// One entry in DevicePingResponse.Commands, holding a numeric identifier, a command string and
    /// its argument string; the class gives no meaning to either string and does no parsing or
    /// validation.
    /// </summary>
    public class CommandModel
    {
        /// <summary>
        /// Defaults to 0 when not assigned, so this type alone cannot tell a zero identifier from a
        /// missing one.
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Null unless assigned; nothing here ties it to a known set of commands.
        /// </summary>
        public String Command { get; set; }

        /// <summary>
        /// Kept as a raw string, null unless assigned, with any structure inside it left to
        /// whatever reads it.
        /// </summary>
        public String Argument { get; set; }
    }
}
