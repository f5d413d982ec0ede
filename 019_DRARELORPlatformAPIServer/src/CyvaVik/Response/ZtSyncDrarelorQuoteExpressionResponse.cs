/*
 * Declares a pricing expression record carrying a QUOTE_ID string, and a response type carrying an
 * array of them. Weights and the MUTILY_VALUE and ADD_VALUE factors are double?, while the prices
 * are decimal?. C# has no implicit conversion between double and decimal, so any formula mixing
 * them needs an explicit cast, for example (decimal)START_WEIGHT.Value * WEIGHT_PRICE.Value.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorQuoteExpressionItem
    {
        public string ID { get; set; }
        public string QUOTE_ID { get; set; }
        /// <summary>
        /// 计费起始重量
        /// </summary>
        public double? START_WEIGHT { get; set; }
        /// <summary>
        /// 计费结束重量
        /// </summary>
        public double? END_WEIGHT { get; set; }
        /// <summary>
        /// 计费重量
        /// </summary>
        public int? BL_WEIGHT { get; set; }
        /// <summary>
        /// 按重量计价格
        /// </summary>
        public decimal? WEIGHT_PRICE { get; set; }
        /// <summary>
        /// 按件数计价格
        /// </summary>
        public decimal? PIECE_PRICE { get; set; }
        /// <summary>
        /// 首重价格
        /// </summary>
        public decimal? FIRST_PRICE { get; set; }
        /// <summary>
        /// 续重价格
        /// </summary>
        public decimal? CONTINUED_PRICE { get; set; }
        /// <summary>
        /// 特殊计费表达式
        /// </summary>
        public string CALCULATE_EXPRESSION { get; set; }
        /// <summary>
        /// 判断条件
        /// </summary>
        public string CONDITION_EXPRESSION { get; set; }
        public string REMARK { get; set; }
        public string CREATEBY { get; set; }
        public string CREATEUSERID { get; set; }
        public string CREATESITE { get; set; }
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDBY { get; set; }
        public string MODIFIEDUSERID { get; set; }
        public string MODIFIEDSITE { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        /// <summary>
        /// MUTILY_VALUE and ADD_VALUE are double?, so a product with a decimal? price needs a cast,
        /// and a null factor makes a lifted result null.
        /// </summary>
        public double? MUTILY_VALUE { get; set; }
        public double? ADD_VALUE { get; set; }
        public int? DELETIONSTATECODE { get; set; }
    }


    /// <summary>
    /// Adds no members; only fixes NetGatewayResponse's type argument to
    /// ZtSyncDrarelorQuoteExpressionItem[].
    /// </summary>
    public class ZtSyncDrarelorQuoteExpressionResponse : NetGatewayResponse<ZtSyncDrarelorQuoteExpressionItem[]>
    {
    }
}
