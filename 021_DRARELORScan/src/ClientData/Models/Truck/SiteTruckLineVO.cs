namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 发车线路返回参数.
    /// </summary>
    public class SiteTruckLineVO
    {
        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// Gets or sets 线路ID.
        /// </summary>
        public string lineId { get; set; }

        /// <summary>
        /// Gets or sets 线路编码.
        /// </summary>
        public string lineNumber { get; set; }

        /// <summary>
        /// Gets or sets 线路名称.
        /// </summary>
        public string lineName { get; set; }

        /// <summary>
        /// Gets or sets 线路名称标签.
        /// </summary>
        public string lineNameStr { get; set; }

        /// <summary>
        /// Gets or sets 起点编码 bsonyId.
        /// </summary>
        public string startSite { get; set; }

        /// <summary>
        /// Gets or sets 起点编码.
        /// </summary>
        public long startSiteId { get; set; }

        /// <summary>
        /// Gets or sets 终点编码 bsonyId.
        /// </summary>
        public string destination { get; set; }

        /// <summary>
        /// Gets or sets 终点编码.
        /// </summary>
        public long destinationId { get; set; }

        /// <summary>
        /// Gets or sets 公里数.
        /// </summary>
        public long distance { get; set; }

        /// <summary>
        /// Gets or sets 预计时长 单位：分钟.
        /// </summary>
        public long timeCost { get; set; }

        /// <summary>
        /// Gets or sets 操作时长 单位：分钟.
        /// </summary>
        public long operateTime { get; set; }

        /// <summary>
        /// Gets or sets 总时长 单位：分钟.
        /// </summary>
        public long totalTimeCost { get; set; }

        /// <summary>
        /// Gets or sets 线路类型.
        /// </summary>
        public string lineType { get; set; }

        /// <summary>
        /// Gets or sets 0 多车 1 单车.
        /// </summary>
        public short lineTruckType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether 是否服务端错误.
        /// </summary>
        public bool serverError { get; set; }
    }
}
