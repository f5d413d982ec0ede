/*
 * Validates the linked site of an import record, the check ImportCheckFactory returns for the 到件
 * kind. A blank LinkCode passes without a lookup. Otherwise CommonCheck.GetSite supplies the site,
 * whose code replaces LinkCode when present and whose Name fills LinkName.
 */
using NewLife;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public class ComeBillImportCheck : IImportCheck
    {
        public string Check(ImportModel m, IBasicDataService DBService)
        {
            if (!m.LinkCode.IsNullOrEmpty())
            {
                var site = CommonCheck.GetSite(DBService, m.LinkCode);
                // Only a null result is rejected; a timed-out or failed lookup yields an empty
                // SiteModel, so the record passes with LinkName set from that model.
                if (site == null)
                {
                    return $"发件网点代码【{m.LinkCode}】错误，客服服务器查询不到该代码，或者还未获取到";
                }
                if (!site.Code.IsNullOrEmpty())
                {
                    m.LinkCode = site.Code;
                }
                m.LinkName = site.Name;
            }
            return "";
        }
    }
}
