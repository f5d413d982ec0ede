namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 更新控制
    /// </summary>
    public enum AutoUpdateEnum
    {
        /// <summary>
        /// 不更新
        /// </summary>
        None = 0,
        /// <summary>
        /// 仅提示更新
        /// </summary>
        OnlyPrompt = 1,
        /// <summary>
        /// 拦截式更新
        /// </summary>
        Intercept = 2,
    }
}
