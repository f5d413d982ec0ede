using System;
using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    /// <summary>
    /// Nullable times and an empty Result list leave that condition out of the query.
    /// </summary>
    public class SortBillRequest
    {
        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime? ScanTime { get; set; }
        /// <summary>
        /// 结束扫描时间
        /// </summary>
        public DateTime? EndScanTime { get; set; }
        /// <summary>
        /// 分拣结果
        /// </summary>
        public List<SortingLineResultEnum> Result;
        /// <summary>
        /// 是否限制查询
        /// </summary>
        public bool LimitedQuery { get; set; }
    }
}
