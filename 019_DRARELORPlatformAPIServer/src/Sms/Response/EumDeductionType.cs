using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    public enum EumDeductionType
    {
        /// <summary>
        /// None is -1, so 0 is already Number, the first real mode.
        /// </summary>
        None = -1,
        /// <summary>
        /// 按条数
        /// </summary>
        Number = 0,
        /// <summary>
        /// 按金额
        /// </summary>
        Coins = 1,
        /// <summary>
        /// 系统
        /// </summary>
        Sys = 2,
    }
}
