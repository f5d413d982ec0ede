using System;
using System.Data;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 记录转单
    /// </summary>
    [Serializable]
    public class DrarelorBillRecordEntity
    {
        /// <summary>
        /// 记录运单号
        /// </summary>
        public string BillCode { get; set; }
        /// <summary>
        /// 记录数据
        /// </summary>
        public DataTable Data { get; set; }
    }
}
