using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 获取目的网点Model
    /// </summary>
    public class AutoTargetSiteModel
    {
        /// <summary>网点编号</summary>
        public string siteCode { get; set; }
        /// <summary>网点名称</summary>
        public string siteName { get; set; }
        /// <summary>网点层级</summary>
        public string layer { get; set; }
    }
}
