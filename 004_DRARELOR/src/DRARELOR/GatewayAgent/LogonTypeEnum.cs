namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// No explicit values, so Password is 0 and BarCode is 1; inserting a member shifts them.
    /// </summary>
    public enum LogonTypeEnum
    {
        /// <summary>
        /// 密码登录
        /// </summary>
        Password,
        /// <summary>
        /// 扫码登录
        /// </summary>
        BarCode
    }
}
