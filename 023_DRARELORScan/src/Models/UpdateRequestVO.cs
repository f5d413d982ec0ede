namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// Carries the client's version with its site and operator identity; provinceId and cityId are
    /// 0 when never set.
    /// </summary>
    public class UpdateRequestVO
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string editionNum { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string editionMark { get; set; }
        /// <summary>
        /// 省Id
        /// </summary>
        public int provinceId { get; set; }
        /// <summary>
        /// 城市Id
        /// </summary>
        public int cityId { get; set; }
        /// <summary>
        /// 站点编码
        /// </summary>
        public string siteCode { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public string businessCode { get; set; }
    }
}
