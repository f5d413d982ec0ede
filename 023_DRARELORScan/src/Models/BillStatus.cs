using System.ComponentModel;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 单据状态
    /// </summary>
    public enum BillStatus
    {

        /// <summary>
        /// 待处理
        /// </summary>
        [Description(@"待处理")]
        Ready = 0,
        /// <summary>
        /// 已上传
        /// </summary>
        [Description(@"已上传")]
        Success = 1,
        /// <summary>
        /// 上传失败
        /// </summary>
        [Description(@"上传失败")]
        Fail = 2,
        /// <summary>
        /// 业务异常
        /// </summary>
        [Description(@"业务异常")]
        Fatal = 3

    }
}
