namespace DRARELOR.Scan.ClientData.Models.Truck
{
    using System.Collections.Generic;

    /// <summary>
    /// 创建发车任务 request.
    /// </summary>
    public class CreateTruckTaskReq
    {
        /// <summary>
        /// Gets or sets 线路ID.
        /// </summary>
        public string lineId { get; set; }

        /// <summary>
        /// 发车类型 1整车发车 2中转发车.
        /// </summary>
        /// <remarks>
        /// 发车类型枚举说明[1整车发车 2中转发车]
        /// DepartType.FULL 整车发车
        /// DepartType.TRANSFER 中转发车.
        /// </remarks>
        public int departType { get; set; }

        /// <summary>
        /// Gets or sets 线路编号.
        /// </summary>
        public string lineNumber { get; set; }

        /// <summary>
        /// Gets or sets 主车牌号.
        /// </summary>
        public string truckNumber { get; set; }

        /// <summary>
        /// Gets or sets 主车车型.
        /// </summary>
        public string truckCode { get; set; }

        /// <summary>
        /// Gets or sets 副车车牌号.
        /// </summary>
        public string tailTruckNumber { get; set; }

        /// <summary>
        /// Gets or sets 副车车型.
        /// </summary>
        public string tailTruckCode { get; set; }

        /// <summary>
        /// Gets or sets 指派班次.
        /// </summary>
        public List<string> signCodes { get; set; }

        /// <summary>
        /// Gets or sets 目的站点.
        /// </summary>
        /// <remarks>
        /// 扫描目的站点bsony.
        /// </remarks>
        public string endSiteCode { get; set; }

        /// <summary>
        /// Gets or sets 不生成站部配货计划，中心直发用.
        /// </summary>
        public int notCreateStationPlan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether 是否调度中转场.
        /// </summary>
        public bool dispatchTransferCenter { get; set; }
    }
}
