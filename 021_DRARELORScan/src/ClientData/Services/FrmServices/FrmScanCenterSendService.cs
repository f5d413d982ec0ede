using System;
using System.Text;
using NewLife;

namespace DRARELOR.Scan.ClientData.Services.FrmServices
{
    /// <summary>中心发件界面打开外部网页（车辆关系、挂车绑定）时带的登录信息</summary>
    public static class FrmScanCenterSendService
    {
        /// <summary>操作人、网点、终端、版本和时间戳，Base64 编码</summary>
        public static string GetToken(string userCode, string siteCode, string deviceCode, string appVersion)
        {
            var text = string.Join("|", userCode, siteCode, deviceCode, appVersion, DateTime.Now.ToString("yyyyMMddHHmmss"));
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
