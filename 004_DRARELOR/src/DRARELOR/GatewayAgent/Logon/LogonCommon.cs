namespace DRARELOR.GatewayAgent.Logon
{
    /// <summary>
    /// 单点登录的令牌（接口请求头 x-token、x-openid）。登录是单点登录服务的事：这里只保存登录得到的令牌，
    /// RelogIn 清除失效的令牌，由登录服务重新写入。
    /// </summary>
    public class LogonCommon
    {
        public static string accessToken = string.Empty;
        public static string newOpenId = string.Empty;

        public static LogonCommon Instance { get; } = new LogonCommon();

        public void RelogIn()
        {
            accessToken = string.Empty;
        }
    }
}
