namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 目的站点及发车线路 DTO.
    /// </summary>
    /// <remarks>添加原因：发车线路生成.</remarks>
    public class DeliverSiteLineDTO
    {
        /// <summary>
        /// Gets or sets 口号.
        /// </summary>
        public string SortPort { get; set; }

        /// <summary>
        /// Gets or sets 站点编码.
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// Gets or sets 站点名称.
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets 装车任务.
        /// </summary>
        public TruckLoadTaskDTO TruckDTO { get; set; }
    }
}
