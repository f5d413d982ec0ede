namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 创建发车任务响应参数.
    /// </summary>
    /// <remarks>添加原因：重新定义response，防止不规则类型.</remarks>
    public class CreateTruckTaskVO
    {
        /// <summary>
        /// Gets or sets 车签.
        /// </summary>
        public string carSign { get; set; }

        /// <summary>
        /// Gets or sets 批次号.
        /// </summary>
        public string batchNumber { get; set; }

        /// <summary>
        /// Gets or sets 装车任务号.
        /// </summary>
        public string loadOperateNo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether 是否是第一个装车点.
        /// </summary>
        public bool firstLoadSite { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether 是否降级.
        /// </summary>
        public bool hasDowngrade { get; set; }

        /// <summary>
        /// Gets or sets 线路编号.
        /// </summary>
        public string lineNumber { get; set; }

        /// <summary>
        /// Gets or sets 线路ID.
        /// </summary>
        public string lineId { get; set; }

        /// <summary>
        /// Gets or sets 线路名称.
        /// </summary>
        public string lineName { get; set; }
    }
}
