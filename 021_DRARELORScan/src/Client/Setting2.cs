/*
 * Holds client settings with defaults from property initializers, shared through a static Current
 * instance that callers read or replace as a whole. The Description attributes label each property
 * with a short text. WarningDataPeriod applies a floor of 30 whenever it is read,
 * GetDefaultUserTag splits DefaultScanUserCode into two parts, and Init supplies a PluginListener
 * value only when none is set.
 */
using System;
using System.ComponentModel;
using NewLife;

namespace DRARELOR.Scan.Client
{
    public class Setting2
    {
        #region 参数属性

        /// <summary>
        /// 上传周期。默认3000ms
        /// </summary>
        [Description("上传周期。默认3000ms")]
        public int UploadPeriod { get; set; } = 3000;

        /// <summary>
        /// 插入周期。默认2000ms
        /// </summary>
        [Description("插入周期。默认3000ms")]
        public int InsertPeriod { get; set; } = 2000;

        /// <summary>
        /// 数据查询大小
        /// </summary>
        [Description("数据查询大小")]
        public int ScanRecordPageSize { get; set; } = 2000;

        /// <summary>
        /// 告警过期时间
        /// </summary>
        [Description("告警过期时间")]
        private int _warningDataPeriod;

        /// <summary>
        /// 上传图片的天数
        /// </summary>
        [Description("上传图片的天数")]
        public int PictureUploadDay { get; set; } = 1;

        /// <summary>
        /// 图片上传周期。默认0ms关闭自动上传
        /// </summary>
        [Description("图片上传周期。默认0ms关闭自动上传")]
        public int PictureUploadPeriod { get; set; }

        /// <summary>
        /// 图片上传数量
        /// </summary>
        [Description("图片上传数量")]
        public int UploadPicCount { get; set; } = 1;

        /// <summary>
        /// From here on, int settings default to 0 unless an initializer says otherwise: Overstock,
        /// CrazyPlayWrongVoice, SyncTime and ErrorStopsSroll start at 1, and OverstockWarnCount and
        /// HistoryCount start at 1000.
        /// </summary>
        [Description("错发校验提示")]
        public int WrongHair { get; set; }

        [Description("声音")]
        public string Voice { get; set; } = "zh-CN-Standard-A";

        [Description("空包校验提示")]
        public int EmptyBag { get; set; }

        [Description("上传积压提示")]
        public int Overstock { get; set; } = 1;

        [Description("上传积压警戒数量")]
        public int OverstockWarnCount { get; set; } = 1000;
        [Description("拦截件提醒")]
        public int Intercept { get; set; }

        [Description("派件增值提醒")]
        public int CheckDispatchBusiness { get; set; }

        [Description("报层类型")]
        public int BaoCengType { get; set; }

        [Description("报层语音播报")]
        public int LevelVoice { get; set; }

        [Description("狂扫错误语音播报")]
        public int CrazyPlayWrongVoice { get; set; } = 1;

        /// <summary>
        /// 最小重量。KG
        /// </summary>
        [Description("最小重量。KG")]
        public double MinWeight { get; set; }

        /// <summary>
        /// 最大重量。KG，超过此值，收件提示超重
        /// </summary>
        [Description("最大重量。KG，超过此值，收件提示超重")]

        public double MaxWeight { get; set; }

        [Description("扫描历史个数")]
        public int HistoryCount { get; set; } = 1000;

        [Description("本地格口")]
        public string LocalMouth { get; set; }

        /// <summary>
        /// 获取或 设置更新文件放置目录的URL
        /// </summary>
        [Description("下载地址")]
        public string DownLoadUrl { get; set; } = "http://192.168.118.1";

        [Description("忘记帐号密码")]
        public string ForgetPassword { get; set; } = "http://192.168.118.129/login/init.html";
        /// <summary>
        /// DownLoadUrl and ForgetPassword have built-in defaults, but PluginListener starts as null
        /// and is filled in only by Init.
        /// </summary>
        [Description("外设监听地址")]
        public string PluginListener { get; set; }

        [Description("设备监控开关")]
        public int DeviceMonitorSwitch { get; set; }

        [Description("设备监控上报间隔，毫秒")]
        public int DeviceMonitorInterval { get; set; }

        /// <summary>
        /// Read by GetDefaultUserTag as a comma-separated pair, the user code first and the tag
        /// second, e.g. "U1,T1".
        /// </summary>
        [Description("默认用户")]
        public string DefaultScanUserCode { get; set; }
        
        [Description("时间同步")]
        public int SyncTime { get; set; } = 1; 

        [Description("同步车签")]
        public int SyncSignInfo { get; set; } 

        [Description("错分校验")]
        public int CheckCenterPackageError { get; set; } 
        
        [Description("时间配置")]
        public int UseCustPeriodSwitch { get; set; } 

        [Description("实时上传日志开关")]
        public int OnlineUploadLog { get; set; } 

        [Description("同行公司发音")]
        public int CompanyVoice { get; set; } 
        
        [Description("多中心装车")]
        public int TruckToMultiCenter { get; set; } 
        
        [Description("异常停称")]
        public int ErrorStopsSroll { get; set; } = 1;
        
        [Description("超重提醒")]
        public int WeightOverFlow { get; set; } 
        
        [Description("出港无到件提醒")]
        public int BillNoComeTrace { get; set; } 

        public Setting2() { }

        /// <summary>
        /// The shared instance is created once with all defaults; assigning Current replaces it,
        /// and code still holding the old reference keeps seeing the old values.
        /// </summary>
        private static Setting2 current = new Setting2();

        public static Setting2 Current
        {
            get { return current; }
            set { current = value; }
        }

        /// <summary>
        /// The floor is applied on every read and never stored: an unset value of 0 reads as 30, 45
        /// reads as 45, and the setter keeps the raw value.
        /// </summary>
        public int WarningDataPeriod { get => _warningDataPeriod < 30 ? 30 : _warningDataPeriod; set => _warningDataPeriod = value; }

        /// <summary>
        /// 获取默认用户的Usercode和Tag
        /// </summary>
        /// <returns></returns>
        public Tuple<string, string> GetDefaultUserTag()
        {
            // Empty parts are dropped before counting, so "a,,b" yields (a, b), "a," or an empty
            // value yields null, and in "a,b,c" the third part is ignored.
            if (DefaultScanUserCode.IsNullOrEmpty() || DefaultScanUserCode.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length < 2)
            {
                return null;
            }
            var arr = DefaultScanUserCode.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return Tuple.Create(arr[0], arr[1]);
        }
        public void Init()
        {
            // Only an empty or null PluginListener is replaced, so any configured value is kept
            // and Init can be called more than once.
            if (PluginListener.IsNullOrEmpty())
            {
                PluginListener = "http://plugin-listener.example";
            }
        }

        #endregion
    }
}
