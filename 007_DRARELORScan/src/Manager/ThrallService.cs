/*
 * Queries a site's account information. The site ID and user code are serialised with Json.NET
 * into a UTF-8 body and posted through the gateway HttpHelper, with headers naming the operation,
 * version and namespace, and the typed ThrallBalanceResult reply is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.Manager
{
    /// <summary>
    /// 站点管理
    /// </summary>
    public class ThrallService
    {
        public static ThrallBalanceResult QuerySiteAccountInfoBySiteIdAndUserCode(string siteId, string userCode)
        {
            string url = DrarelorInterfaceUrlUtil.QuerySiteAccountInfoBySiteIdAndUserCodeStr;
            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { "X-Zop-Name", "querySiteAccountInfoBySiteIdAndUserCode" },
                { "X-Ca-Version", "1" },
                { "X-Zop-Ns", "thrall" },
            };
            byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                siteId = siteId,
                userCode = userCode
            }));
            bool isSuccess = false;
            string errorMessage = string.Empty;
            // isSuccess and errorMessage are passed by ref for the helper to fill in; the
            // isSuccess value read back decides which reply is returned.
            ThrallBalanceResult result = DRARELOR.GatewayAgent.HttpHelper.Post<ThrallBalanceResult>(url, requestBytes, ref isSuccess, ref errorMessage, 30000, headers, null);
            if (!isSuccess)
            {
                // The failure comes back as a reply without data, carrying the error message, which
                // the callers show before refusing the scan.
                return new ThrallBalanceResult { Message = errorMessage };
            }
            return result;
        }
    }
}
