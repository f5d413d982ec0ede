namespace DRARELOR.Platform.API.Configuration
{
    /// <summary>
    /// API的网关地址
    /// </summary>
    public enum EumApiGatewayType
    {
        /// <summary>
        /// 外部访问的地址
        /// </summary>
        External = 0,

        /// <summary>
        /// 开发的地址
        /// </summary>
        Dev = 1,

        /// <summary>
        /// 测试的地址
        /// </summary>
        Test = 2,

        /// <summary>
        /// 预发布的地址
        /// </summary>
        Stg = 3,

        /// <summary>
        /// 内网使用的地址
        /// </summary>
        Inside = 4,
    }


}
