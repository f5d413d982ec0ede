using System;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    /// <summary>
    /// 查询单据状态
    /// </summary>
    public class BillCheckRequest
    {
        /// <summary>
        /// 单号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public ScanKinds? Kind { get; set; }
        /// <summary>
        /// 单据状态
        /// </summary>
        public BillStatus? Status { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }
    }
}
