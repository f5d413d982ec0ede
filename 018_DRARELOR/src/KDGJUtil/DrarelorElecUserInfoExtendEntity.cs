using Newtonsoft.Json;

namespace DRARELOR.KDGJUtil
{
    /// <summary>
    /// 扩展字段
    /// </summary>
    public class DrarelorElecUserInfoExtendEntity: DrarelorElecUserInfoEntity
    {
        /// <summary>
        /// 加盟站点公司名称
        /// </summary>
        [JsonProperty(PropertyName = "kehuid")]
        public string siteName { get; set; }
        /// <summary>
        /// 加盟站点编码
        /// </summary>
        [JsonProperty(PropertyName = "pwd")]
        public string siteCode { get; set; }
    }
}
