/*
 * Validates the scanning user's code on an import record through CommonCheck.GetUser. Check, used
 * for the 派件 kind, replaces UserCode with the looked-up code when present and fills UserName.
 * CheckSiteCode also requires the code to start with a given site code. Both return null on
 * success.
 */
using NewLife;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public class DispatchImportCheck : IImportCheck
    {
        public string Check(ImportModel m, IBasicDataService DBService)
        {
            if (m.UserCode.IsNullOrEmpty())
            {
                return $"扫描工号为空，无效扫描工号";
            }
            var user = CommonCheck.GetUser(DBService, m.UserCode);
            if (user == null)
            {
                return $"工号【{m.UserCode}】错误，客服服务器查询不到该工号，或者还未获取到";
            }
            // A failed or timed-out lookup yields an empty model, so the record passes with
            // UserCode unchanged.
            if (!user.Code.IsNullOrEmpty())
            {
                m.UserCode = user.Code;
            }
            m.UserName = user.Name;
            return null;
        }
        public static string CheckSiteCode(ImportModel m, IBasicDataService DBService, string siteCode)
        {
            if (m.UserCode.IsNullOrEmpty())
            {
                return $"扫描工号为空，无效扫描工号";
            }
            var user = CommonCheck.GetUser(DBService, m.UserCode);
            if (user == null)
            {
                return $"工号【{m.UserCode}】错误，客服服务器查询不到该工号，或者还未获取到";
            }

            // The prefix test uses the code as entered and never rewrites UserCode. A null
            // siteCode becomes an empty prefix, which matches any code.
            if (!m.UserCode.StartsWith(siteCode ?? ""))
            {
                return $"扫描码与当前站点不符";
            }
            m.UserName = user.Name;
            return null;
        }
    }
}
