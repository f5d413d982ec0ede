namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// 结算单底单的校验状态
    /// </summary>
    public enum BalanceRecordBlBalanceEnum
    {
        /// <summary>
        /// 待核对
        /// </summary>
        Wait,

        /// <summary>
        /// 已核对
        /// </summary>
        Success,


        /// <summary>
        /// 核对错误
        /// </summary>
        Error = -1
    }
}
