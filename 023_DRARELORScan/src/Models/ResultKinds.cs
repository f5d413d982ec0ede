using System.ComponentModel;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 结果类型-返回给扫描UI的
    /// </summary>
    public enum ResultKinds
    {

        /// <summary>
        /// 信息
        /// </summary>
        [Description("成功")]
        Info,
        /// <summary>
        /// 成功提醒
        /// </summary>
        [Description("成功提醒")]
        Primary,
        /// <summary>
        /// 警告需要上传
        /// </summary>
        [Description("警告")]
        Warn,

        /// <summary>
        /// 异常，不上传
        /// </summary>
        [Description("业务异常不上传")]
        Unupload,
        /// <summary>
        /// 错误，需要上传
        /// </summary>
        [Description("错误")]
        Error,
        /// <summary>
        /// 严重错误，需要上传
        /// </summary>
        [Description("致命错误")]
        Fatal,
        /// <summary>
        /// 失败错误。需要重新上传
        /// </summary>
        [Description("失败重新上传")]
        Repeat,

        // 扫描界面（021）用到的取值
        Block = 100,
        BloodRedType = 101,
        CZD = 102,
        Confirm = 103,
        Decode = 104,
        Failed = 105,
        FailedWithIgnore = 106,
        Fetching = 107,
        Intercept = 108,
        NA = 109,
        OK = 110,
        OfflineType = 111,
        Ok = 112,
        Pass = 113,
        PassType = 114,
        PreRoute = 115,
        Query = 116,
        Reject = 117,
        Retry = 118,
        SLX = 119,
        SendFailed = 120,
        SortingKillPassType = 121,
        Success = 122,
        TruckPassType = 123,
        Unknown = 124,
        UploadPassType = 125,
        Warning = 126,
        云签 = 127,
        完成 = 128,
        放行单号 = 129,
        有网点直接派件成功 = 130,
        模拟派 = 131,
        警告 = 132,
        连续输入 = 133,
    }
}
