/*
 * Supplies the fixed AppId and AppKey that every gateway agent passes to DrarelorApiClient. Both
 * getters return literals, so changing the credentials means editing this class.
 */
namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 调用接口权限控制
    /// </summary>
    public static class GatewayAccount
    {
        /// <summary>
        /// 传入具体的项目名称
        /// </summary>
        public static string AppId
        {
            get
            {
                return "YOUR_APP_ID";
            }
        }
        /// <summary>
        /// 传入具体的密钥
        /// </summary>
        public static string AppKey
        {
            get
            {
                return "YOUR_APP_KEY";
            }
        }

    }
}
