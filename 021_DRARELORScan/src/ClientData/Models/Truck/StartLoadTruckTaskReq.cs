namespace DRARELOR.Scan.ClientData.Models.Truck
{
    using System;

    /// <summary>
    /// 开始装车任务请求参数.
    /// </summary>
    public class StartLoadTruckTaskReq
    {
        /// <summary>
        /// Gets or sets 车签.
        /// </summary>
        public string carSign { get; set; }

        /// <summary>
        /// Gets or sets 发车批次号.
        /// </summary>
        public string batchNumber { get; set; }

        /// <summary>
        /// Gets or sets 装车单号.
        /// </summary>
        public string loadOperateNo { get; set; }

        /// <summary>
        /// Gets or sets 口关联车.
        /// </summary>
        public string linkSiteCode { get; set; }

        /// <summary>
        /// Gets or sets 口关联车ID.
        /// </summary>
        public string linkSiteId { get; set; }

        /// <summary>
        /// Gets or sets 是否修改过线路.
        /// </summary>
        public bool? modifiedLine { get; set; }

        /// <summary>
        /// Gets or sets 原线路号.
        /// </summary>
        public string oldLineNumber { get; set; }

        /// <summary>
        /// Gets or sets 线路编码.
        /// </summary>
        public string lineNumber { get; set; }

        /// <summary>
        /// Gets or sets 编码状态.
        /// </summary>
        public int? codeStatus { get; set; }

        /// <summary>
        /// Gets or sets 扫描时间.
        /// </summary>
        public DateTime scanTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether 是否降级.
        /// </summary>
        public bool? hasDowngrade { get; set; }
    }
}
