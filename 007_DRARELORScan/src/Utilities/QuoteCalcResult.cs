namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// One priced result. fee is the whole-unit price, and discountFee is the two-decimal price
    /// after the discount rate is applied.
    /// </summary>
    public class QuoteCalcResult
    {
        /// <summary>
        /// Not read by anything here.
        /// </summary>
        private const long serialVersionUID = 8638451017276622379L;

        /// <summary>
        /// 费用
        /// </summary>
        public decimal fee { get; set; }

        /// <summary>
        /// 报价公式主键
        /// </summary>
        public string expressionId { get; set; }

        /// <summary>
        /// 计算表达式
        /// </summary>
        public string calculateExpression { get; set; }

        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal discountRate { get; set; }

        /// <summary>
        /// 折扣费
        /// </summary>
        public decimal discountFee { get; set; }
    }
}
