namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 查询发车线路入参.
    /// </summary>
    public class SiteTruckLineReq
    {
        /// <summary>
        /// Gets or sets 下一站编码.
        /// </summary>
        public string nextSiteCode { get; set; }

        /// <summary>
        /// Gets or sets 发车模式 单车1 多车0.
        /// </summary>
        public int lineTruckType { get; set; }
    }
}
