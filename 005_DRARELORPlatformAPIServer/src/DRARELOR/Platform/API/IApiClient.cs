namespace DRARELOR.Platform.API
{
    /// <summary>
    /// 客户端操作基类
    /// </summary>
    public interface IApiClient
    {
        /// <summary>
        /// 平台为商户提供的id
        /// </summary>
        string AppID { get; }

        /// <summary>
        /// 平台为商户提供的密钥
        /// </summary>
        string AppSecret { get; }
    }
}
