using System;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    /// <summary>
    /// Every filter is nullable, so a null field adds no condition to the lookup.
    /// </summary>
    public class BillIdQueryRequest
    {
        /// <summary>
        /// 查询单号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 单据状态
        /// </summary>
        public BillStatus? Status { get; set; }
    }
}
