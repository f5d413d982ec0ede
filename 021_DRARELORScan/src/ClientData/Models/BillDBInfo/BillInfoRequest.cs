using System;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    /// <summary>
    /// HTTP 请求 BillDBInfo 单据状态接口发送请求的对象
    /// </summary>
    public class BillInfoRequest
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
        /// <summary>
        /// 是否限制查询
        /// </summary>
        public bool LimitedQuery { get; set; }
    }
}
