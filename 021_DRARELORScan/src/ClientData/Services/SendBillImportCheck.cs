/*
 * Validates the destination site of an import record, the check used for the 发件 kind. Unlike the
 * 到件 check, a blank LinkCode is rejected. A found site supplies its code, when present, and its
 * Name.
 */
using NewLife;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public class SendBillImportCheck : IImportCheck
    {
        public string Check(ImportModel m, IBasicDataService DBService)
        {
            if (m.LinkCode.IsNullOrEmpty())
            {
                return $"目的代码为空，无效目的网点";
            }
            var site = CommonCheck.GetSite(DBService, m.LinkCode);
            if (site == null)
            {
                return $"目的网点代码【{m.LinkCode}】错误，客服服务器查询不到该代码，或者还未获取到";
            }
            if (!site.Code.IsNullOrEmpty())
            {
                m.LinkCode = site.Code;
            }

            m.LinkName = site.Name;
            // An empty string signals success; a timed-out lookup returns an empty model, which
            // also passes.
            return "";
        }
    }
}
