using System.Collections.Generic;

namespace ScanServiceCheckApp.Models
{
    /// <summary>
    /// 扫描Cfg
    /// </summary>
    public class ScanCfgModel
    {
        /// <summary>
        /// 客户渠道配置
        /// </summary>
        public string Channel { get; set; }
        /// <summary>
        /// 服务列表
        /// </summary>
        public IList<UCItemModel> Services { get; set; }
    }
}
