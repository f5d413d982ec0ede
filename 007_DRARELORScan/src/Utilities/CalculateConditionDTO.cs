namespace DRARELOR.Scan.Utilities
{
    using System;

    /// <summary>
    /// 计算费用的条件
    /// </summary> 
    public class CalculateConditionDTO
    {

        /// <summary>
        /// Inserted into the SQL without quotes, as a number.
        /// </summary>
        public long useSiteId { get; set; }


        /// <summary>
        /// 报价类型
        /// </summary>
        public string quoteFeeType { get; set; }


        /// <summary>
        /// 货物类型
        /// </summary>
        public string goodsType { get; set; } 


        /// <summary>
        /// 快递类型
        /// </summary>
        public string classes { get; set; }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime scanTime { get; set; }


        /// <summary>
        /// 发网点网部
        /// </summary>
        public long sendItemId { get; set; }

        /// <summary>
        /// 到网点网部
        /// </summary>
        public long dispItemId { get; set; }


     
        /// <summary>
        /// 计量重量
        /// </summary>
        public decimal weight { get; set; }
    }
}
