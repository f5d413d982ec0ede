using System;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.AppServices
{
    /// <summary>网点查询（含欠款信息）</summary>
    public static class SiteService
    {
        /// <summary>按扫描的网点编码查网点；Ok 为 false 时 Msg 是服务端给的原因</summary>
        public static SiteInfoDTO GetSiteInfo(IBasicDataService basic, SiteArrearsVO vo)
        {
            var site = basic.GetSiteByCode(vo);
            if (site == null) return null;
            return new SiteInfoDTO
            {
                Code = site.Code,
                Name = site.Name,
                IsCenter = site.IsCenter,
                Ok = site.Status == 0,
                Msg = site.Message,
            };
        }
    }
}
