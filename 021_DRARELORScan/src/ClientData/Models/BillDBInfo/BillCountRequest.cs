using System;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    /// <summary>
    /// 按照状态统计单号的数量参数
    /// </summary>
    public class BillCountRequest
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public BillStatus? Status { get;set;}
        /// <summary>
        /// 单据类型
        /// </summary>
        public ScanKinds? Kind { get; set; }
    }
}
