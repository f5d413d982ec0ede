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
        Repeat
    }
}
