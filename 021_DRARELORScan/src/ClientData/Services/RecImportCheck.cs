/*
 * Validates the pickup user's code on an import record through CommonCheck.GetUser. Check, used
 * for the 揽件 kind, replaces UserCode with the looked-up code when present and fills UserName.
 * CheckSiteCode instead keeps UserCode as entered and requires it to start with a given site code.
 * Success is signalled by null.
 */
using System;
using NewLife;
using NewLife.Serialization;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public class RecImportCheck: IImportCheck
    {
        public string Check(ImportModel m, IBasicDataService DBService)
        {
            if (m.UserCode.IsNullOrEmpty())
            {
                return $"取件工号为空，无效取件工号";
            }
            var user = CommonCheck.GetUser(DBService, m.UserCode);
            if (user == null)
            {
                return $"工号【{m.UserCode}】错误，客服服务器查询不到该工号，或者还未获取到";
            }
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
                return $"取件工号为空，无效取件工号";
            }
            var user = CommonCheck.GetUser(DBService, m.UserCode);
            if (user == null)
            {
                return $"工号【{m.UserCode}】错误，客服服务器查询不到该工号，或者还未获取到";
            }
            // UserName is set before the prefix test, so a record rejected for the wrong site
            // still has its name filled. A null siteCode matches any code.
            m.UserName = user.Name;
            if (!m.UserCode.StartsWith(siteCode ?? ""))
            {
                return $"取件码与当前站点不符";
            }

            return null;
        }
    }
}
