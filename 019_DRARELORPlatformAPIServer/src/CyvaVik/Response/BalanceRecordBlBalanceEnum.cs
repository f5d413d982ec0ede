using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// 平衡状态
    /// </summary>
    public enum BalanceRecordBlBalanceEnum
    {
        /// <summary>
        /// 等待
        /// </summary>
        Wait = 0,

        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 差异
        /// </summary>
        Error = -1
    }
}
