namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 花筐交接查询目的地口号入参类.
    /// </summary>
    public class SiteTruckDeliverySortReq
    {
        /// <summary>
        /// Gets or sets 运单.
        /// </summary>
        public string billCode { get; set; }

        /// <summary>
        /// Gets or sets 站点编码.
        /// </summary>
        public string siteCode { get; set; }
    }
}
