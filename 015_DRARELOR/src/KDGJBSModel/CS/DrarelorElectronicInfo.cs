namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// Reply model for an electronic waybill, carrying the waybill number, courier name and
    /// handling outlet, plus identifiers for the company and its parent record.
    /// </summary>
    public class DrarelorElectronicInfo
    {
        #region ID
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }
        #endregion

        #region 父级ID
        /// <summary>
        /// 父级ID
        /// </summary>
        public string Pid { get; set; }
        #endregion

        #region 公司ID
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyId { get; set; }
        #endregion

        #region 秘钥
        /// <summary>
        /// 秘钥
        /// </summary>
        public string InterSecret { get; set; }
        #endregion

        #region 订单类型
        /// <summary>
        /// 订单类型
        /// </summary>
        public string OrderType { get; set; }
        #endregion

        #region 运单号
        /// <summary>
        /// 运单号
        /// </summary>
        public string ExpressNo { get; set; }
        #endregion

        #region 快递公司名称
        /// <summary>
        /// 快递公司名称
        /// </summary>
        public string ExpressName { get; set; }
        #endregion

        #region 代理网点编码
        /// <summary>
        /// 代理网点编码
        /// </summary>
        public string SiteCode { get; set; }
        #endregion

        #region 代理网点名称
        /// <summary>
        /// 代理网点名称
        /// </summary>
        public string SiteName { get; set; }
        #endregion

        /// <summary>
        /// All fields start null; when deserialising with Newtonsoft.Json, any field absent from
        /// the reply keeps that null, so readers of ExpressNo or SiteCode should test for null
        /// before use.
        /// </summary>
        public DrarelorElectronicInfo()
        {
        }
    }
}
