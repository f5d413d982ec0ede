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
        // Aliases, where the code shows the member: the check's pass (PassType, 放行 in CommonCheckService.parse) is read
        // as OK, Success, 完成, NA and 放行单号 by the screens and is default(ResultKinds) for them (FrmScanReceiptNew's
        // untouched result, FrmScanSiteFreezeReceip's "default"/"<= Warn"), Info's "成功"; the upload results Warning /
        // Retry (ScanService) are the "警告需要上传" / "需要重新上传" members; 警告 is Warn's "警告". The upload's Ok is a
        // value of its own, not 0: 导出 (MainFormNew) takes the open screen's rows whose Result isn't 0. The check's
        // refusals (BloodRedType from parse, Block set by FrmScanSiteFreezeReceip as "禁止操作") are what
        // BaseForm.GetResultValidation refuses.
        Block = Reject,
        BloodRedType = Intercept,
        CZD = 102,
        Confirm = 103,
        Decode = 104,
        Failed = 105,
        FailedWithIgnore = 106,
        Fetching = 107,
        Intercept = 108,
        NA = PassType,
        OK = PassType,
        OfflineType = 111,
        [Description("成功")]
        Ok = 112,
        Pass = 113,
        PassType = Info,
        PreRoute = 115,
        Query = 116,
        Reject = 117,
        Retry = Repeat,
        SLX = 119,
        SendFailed = 120,
        SortingKillPassType = 121,
        Success = Info,
        TruckPassType = 123,
        Unknown = 124,
        UploadPassType = 125,
        Warning = Warn,
        云签 = 127,
        完成 = PassType,
        放行单号 = PassType,
        有网点直接派件成功 = 130,
        模拟派 = 131,
        警告 = Warn,
        连续输入 = 133,
    }
}
