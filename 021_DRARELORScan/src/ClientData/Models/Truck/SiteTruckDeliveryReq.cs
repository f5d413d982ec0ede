namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 花筐交接-确认请求参数.
    /// </summary>
    public class SiteTruckDeliveryReq
    {
        /// <summary>
        /// Gets or sets 运单号.
        /// </summary>
        public string billCode { get; set; }

        /// <summary>
        /// Gets or sets 下一个站点编码.
        /// </summary>
        public string nextSiteCode { get; set; }
    }
}
