/*
 * Holds the scanning client's settings as an XML-backed configuration built on NewLife's
 * XmlConfig, with defaults from property initializers. GetParentConfig looks for a second copy of
 * Client.config in the parent of the process's working directory and, if the file exists, passes
 * it to Load before returning Current. GetLocalConfig returns Current without touching any file.
 * Both methods take the same static lock, so a reload and a read of Current never overlap.
 */
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Xml;
using System;
using System.ComponentModel;

using System.IO;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client
{
    /// <summary>配置</summary>
    [XmlConfigFile("Config/Client.config", 500)]
    public class Setting : XmlConfig<Setting>
    {
        #region 属性

        /// <summary>设备证书</summary>
        [Description("设备证书")]
        public String DeviceKey { get; set; }

        /// <summary>设备密钥</summary>
        [Description("设备密钥")]
        public String DeviceSecret { get; set; }

        /// <summary>用户名称</summary>
        [Description("用户名称")]
        public String UserName { get; set; }

        /// <summary>用户密码</summary>
        [Description("用户密码")]
        public String UserPassword { get; set; }

        /// <summary>记住密码</summary>
        [Description("记住密码")]
        public Boolean RemberPassword { get; set; } = true;

        /// <summary>更新通道。默认Release</summary>
        [Description("更新通道。默认Release")]
        public String Channel { get; set; } = "Release";

        /// <summary>路由规则</summary>
        [Description("路由规则")]
        public String Rule { get; set; }

        /// <summary>服务列表</summary>
        [Description("服务列表")]
        public ServiceItem[] Services { get; set; }

        /// <summary>用户编码</summary>
        [Description("用户编码")]
        public String UserCode { get; set; }

        /// <summary>网点编码</summary>
        [Description("网点编码")]
        public String SiteCode { get; set; }

        /// <summary>省份编码</summary>
        [Description("省份编码")]
        public Int32 ProvinceID { get; set; }

        /// <summary>城市编码</summary>
        [Description("城市编码")]
        public Int32 CityID { get; set; }

        /// <summary>软件版本号</summary>
        [Description("软件版本号")]
        public String SoftVersion { get; set; }

        /// <summary>超时时间，毫秒</summary>

        [Description("超时时间，ms")]
        public Int32 TimeoutMs { get; set; } = 10000;

        /// <summary>单号去重个数</summary>
        [Description("单号去重个数")]
        public Int32 CircleArrSize { get; set; } = 1000;

        /// <summary>Http证书校验开关。0=校验关闭，其他=校验打开</summary>
        [Description("Http证书校验开关。0=校验关闭，其他=校验打开")]
        public Int32 ServerCertificateValidationSwitch { get; set; } = 1;

        /// <summary>上次图片上传路径</summary>
        [Description("上次图片上传路径")]
        public string ImgHistoryPath { get; set; }
        /// <summary>老BarCode开关</summary>
        [Description("老BarCode开关")]
        public Int32 OldBarCodeSwitch { get; set; } = 1;
        /// <summary>电子秤日志开关</summary>
        [Description("电子秤日志开关")]
        public Int32 ElectronicWeightLogSwitch { get; set; } = 0;
        /// <summary>快手Http接口超时时间，毫秒</summary>
        [Description("快手Http接口超时时间，毫秒")]
        public Int32 FastScanHttpTimeout { get; set; } = 1500;
        /// <summary>站点ID</summary>
        [Description("站点ID")]
        public Int32 SiteID { get; set; }
        /// <summary>RefershToken</summary>
        [Description("RefershToken")]
        public String RefershToken { get; set; }

        /// <summary>链路追踪数据的 MQTT 上报主题</summary>
        [Description("链路追踪数据的MQTT上报主题")]
        public String ReportTopic { get; set; }
        /// <summary>菜单显示开关</summary>
        [Description("菜单显示开关")]
        public Int32 SystemMenuSwitch { get; set; }
        /// <summary>中通设备sn</summary>
        [Description("中通设备sn")]
        public string DrarelorDeviceSn { get; set; }
        /// <summary>资产编码</summary>
        [Description("资产编码")]
        public string AssetCode { get; set; }
        /// <summary>
        /// The initializer value is used only when the loaded configuration gives no other value;
        /// this property and the next have no summary comment, only a Description.
        /// </summary>
        [Description("厂商名称")]
        public string Manufacturer { get; set; } = "示例设备厂";
        /// <summary>
        /// Like Manufacturer, this default is kept as a plain string and is not checked or parsed
        /// anywhere here.
        /// </summary>
        [Description("联系方式")]
        public string ManufacturerConnectWay { get; set; } = "400-555-0100";

        /// <summary>是否开启同步状态开关</summary>
        [Description("是否开启同步状态开关")]
        public Int32 OpenSyncSplitStatus { get; set; } = 0;

        #endregion 属性

        #region 方法

        /// <summary>获取程序集</summary>
        public static AssemblyX GetAssembly()
        {
            // Static and stateless, so it can be called without loading any configuration.
            return AssemblyX.Entry;
        }

        /// <summary>
        /// Returns the shared Current instance, never a separate object built from the parent file.
        /// </summary>
        public Setting GetParentConfig()
        {
            // Taking the shared lock keeps this load from overlapping another call to this method
            // or to GetLocalConfig.
            lock (locks)
            {
                // A missing file is not an error; control falls through to return the existing
                // Current unchanged.
                if (File.Exists(ConfigFilePath))
                {
                    // The value returned by Load is discarded; the caller always gets Current,
                    // whatever Load did with it.
                    Load(ConfigFilePath);
                    return Current;
                }
                else
                {
                    return Current;
                }
            }
        }

        /// <summary>
        /// Despite the name, no file is read here; it only returns Current under the lock.
        /// </summary>
        public Setting GetLocalConfig()
        {
            lock (locks)
            {
                return Current;
            }
        }

        #endregion 方法
        /// <summary>
        /// Resolved once, when the type is first used, from the current working directory rather
        /// than the executable's folder: a working directory of C:\App\Bin gives
        /// C:\App\Config\Client.config. Because the field is public and writable, assigning it
        /// changes what later GetParentConfig calls load.
        /// </summary>
        public static string ConfigFilePath = Path.Combine(Directory.GetParent(Environment.CurrentDirectory).FullName, "Config", "Client.config");
        /// <summary>
        /// A single static object shared by every Setting instance, so the two methods are
        /// serialized process-wide rather than per instance.
        /// </summary>
        static object locks = new object();
    }

    
}
