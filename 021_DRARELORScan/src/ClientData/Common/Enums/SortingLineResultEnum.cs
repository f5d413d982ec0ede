using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// 分拨线扫描结果
    /// </summary>
    public enum SortingLineResultEnum
    {
        /// <summary>
        /// 成功
        /// </summary>
        [Description("成功")]
        Info = 0,
        /// <summary>
        /// 客户端调用异常
        /// </summary>
        [Description("客户端调用异常")]
        ClientError = 1,
        /// <summary>
        /// 服务端返回异常
        /// </summary>
        [Description("服务端返回异常")]
        ServerError = 2,
        /// <summary>
        /// 扫描端传参异常
        /// </summary>
        [Description("扫描端传参异常")]
        InvalidParams = 3,
        /// <summary>
        /// 警告
        /// </summary>
        [Description("警告")]
        Warn = 4,
        /// <summary>
        /// 待处理
        /// </summary>
        [Description("待处理")]
        Idle = 5,
    }
}
