using System;
using System.Net;
using System.Text;
using DotNet.Utilities;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 扫描时的接口查询：上一站、网点余额、发放网点、收件员（PDA接口 pdaUrl，返回接口的回复文本，调用失败时返回 &lt;error&gt;&lt;reason&gt;原因&lt;/reason&gt;&lt;/error&gt;），
    /// 以及巴枪开关、中心欠费、白名单（EnvConfig 中的地址，JSON）
    /// </summary>
    public class SurfaceInvoke
    {
        private readonly string pdaUrl;

        public SurfaceInvoke(string pdaUrl)
        {
            this.pdaUrl = pdaUrl;
        }

        public string GetUpSiteInfo(string billCode)
        {
            return Query("A006", "<s>" + Escape(billCode) + "</s>");
        }

        public string CheckBillGrantSite(string billCode)
        {
            return Query("A007", "<s>" + Escape(billCode) + "</s>");
        }

        public string GetSiteResidualAmount(string companyCode, string companyName, string upperSiteCode, string upperSite, string transferCenter)
        {
            return Query("A023", "<sitecode>" + Escape(companyCode) + "</sitecode><site>" + Escape(companyName) + "</site><upsitecode>" + Escape(upperSiteCode)
                + "</upsitecode><upsite>" + Escape(upperSite) + "</upsite><center>" + Escape(transferCenter) + "</center>");
        }

        public string GetUpSiteAndSiteResidualAmount(string billCode, string transferCenter)
        {
            return Query("A037", "<s>" + Escape(billCode) + "</s><center>" + Escape(transferCenter) + "</center>");
        }

        public string GetRecManAndRecManResidualAmount(string billCode)
        {
            return Query("A038", "<s>" + Escape(billCode) + "</s>");
        }

        public string GetCustomerFromGrantRecords(string billCode)
        {
            return Query("A011", "<s>" + Escape(billCode) + "</s>");
        }

        private string Query(string opType, string data)
        {
            try
            {
                BaseUserInfo userInfo = BaseSystemInfo.UserInfo ?? new BaseUserInfo();
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><root><h><ver>2.0</ver><optype>" + opType + "</optype><u_sitecode>" + Escape(userInfo.CompanyCode)
                    + "</u_sitecode><u_code>" + Escape(userInfo.Code) + "</u_code></h><d>" + data + "</d></root>";
                return Post(pdaUrl, xml, "text/xml; charset=utf-8");
            }
            catch (Exception ex)
            {
                // the forms wait until a reply is there: a failed call answers as the interface's error reply does
                LogUtil.WriteException(ex);
                return "<error><reason>" + Escape(ex.Message) + "</reason></error>";
            }
        }

        /// <summary>
        /// 巴枪开关：接口返回允许扫描（result 为 true）时为 true
        /// </summary>
        public static bool ValidBaQiangSwitchs(string url, DrarelorInterfaceReturnValue.QuerySwitchsRequest request)
        {
            JObject reply = PostJson(url, request);
            return reply != null && (bool?)reply["result"] == true;
        }

        /// <summary>
        /// 中心欠费：未欠费时为 true，欠费时为 false，result 为接口的回复
        /// </summary>
        public static bool ValidCenterQianFei(string billCode, string companyCode, int isCenterOrSiteStatus, out DrarelorInterfaceReturnValue.zxQainFeiResponse result)
        {
            result = null;
            JObject reply = PostJson(EnvConfigHelper.GetInfoByConfigName("CenterSiteQF"), new { billCode, siteCode = companyCode, isCenterOrSiteStatus });
            if (reply == null)
            {
                return true;
            }
            result = reply.ToObject<DrarelorInterfaceReturnValue.zxQainFeiResponse>();
            return (bool?)reply["result"] != false;
        }

        /// <summary>
        /// 白名单：单号在白名单中时为 true
        /// </summary>
        public static bool WhiteListValidation(string billCode)
        {
            JObject reply = PostJson(EnvConfigHelper.GetInfoByConfigName("WhiteListValidation"), new { billCode });
            return reply != null && (bool?)reply["result"] == true;
        }

        /// <summary>
        /// 当前用户所属网点类型：1 转运中心，0 分拣中心（EnvConfig 中 SiteOrCenter 的地址；调用失败按 0）
        /// </summary>
        public static int GetCurrUserIsSiteOrCenter(string companyCode)
        {
            JObject reply = PostJson(DrarelorInterfaceUrlUtil.SiteOrCenterStr, new { siteCode = companyCode });
            return reply == null ? 0 : ((int?)reply["result"] ?? 0);
        }

        private static JObject PostJson(string url, object request)
        {
            try
            {
                string text = Post(url, JsonConvert.SerializeObject(request), "application/json; charset=utf-8");
                return string.IsNullOrEmpty(text) ? null : JObject.Parse(text);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return null;
            }
        }

        private static string Post(string url, string body, string contentType)
        {
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = contentType;
                return client.UploadString(url, "POST", body);
            }
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? string.Empty);
        }
    }
}
