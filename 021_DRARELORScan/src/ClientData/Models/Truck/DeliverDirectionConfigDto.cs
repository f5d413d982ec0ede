namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 派送方向配置Dto.
    /// </summary>
    public class DeliverDirectionConfigDto
    {
        /// <summary>
        /// Gets or sets 派送方向编码.
        /// </summary>
        public string deliverDirectionCode { get; set; }

        /// <summary>
        /// Gets or sets 派送方向.
        /// </summary>
        public string deliverDirection { get; set; }

        /// <summary>
        /// Gets or sets 派送方大标志.
        /// </summary>
        public string bigMark { get; set; }

        /// <summary>
        /// Gets or sets 站点编码.
        /// </summary>
        public string siteCode { get; set; }

        /// <summary>
        /// Gets or sets 站点名称.
        /// </summary>
        public string siteName { get; set; }

        /// <summary>
        /// Gets or sets 站点的发车线路.
        /// </summary>
        /// <remarks>OperationTypeEnum:STATION_SORTING_MACHINE 的只展示线路列表时返回.</remarks>
        public SiteTruckLineVO siteTruckLineVO { get; set; }
    }
}
