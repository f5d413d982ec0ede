/*
 * Shared key naming the site-info cache switch; const values compile into callers.
 */
namespace DRARELOR.GatewayAgent.Commons
{
    public static class CC
    {
        /// <summary>
        /// 站点缓存开关
        /// </summary>
        public const string SiteInfoSwitch = "LM_SiteInfoSwitch";
    }
}
