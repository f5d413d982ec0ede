/*
 * Declares a formula record with weight range, price and expression fields, and a response type
 * carrying an array of them. Unlike ZtSyncDrarelorQuoteExpressionItem, every numeric field here is
 * decimal? except Id and CreateOn, which are long?.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncFormulaApiItem
    {
        public decimal? DiscountRate { get; set; }


        public string CreaterCode { get; set; }


        public string CreaterSite { get; set; }


        public decimal? EndWeight { get; set; }


        public string ReserveVol1 { get; set; }


        public string ReserveVol2 { get; set; }


        public long? Id { get; set; }


        public string CalculateExpression { get; set; }


        public decimal? AddValue { get; set; }


        public string ConditionExpression { get; set; }


        public string PriceTypeName { get; set; }


        public decimal? BlWeight { get; set; }


        /// <summary>
        /// PriceType and WeightType are decimals here, while the matching fields on
        /// ZtSyncDrarelorQuotePriceItem are ints.
        /// </summary>
        public decimal? PriceType { get; set; }


        public string CreaterName { get; set; }


        public string QuoteId { get; set; }


        public decimal? FirstPrice { get; set; }


        public decimal? WeightType { get; set; }


        public decimal? DiscardsNumber { get; set; }


        public decimal? PiecePrice { get; set; }


        public decimal? MutilyValue { get; set; }


        public string WeightTypeName { get; set; }


        /// <summary>
        /// CreateOn is a long? number, not a DateTime?, so showing it as a date takes an explicit
        /// conversion chosen by the caller.
        /// </summary>
        public long? CreateOn { get; set; }


        /// <summary>
        /// StartWeight and EndWeight are decimal?, so comparing them with a decimal weight needs no
        /// cast; with a null bound, lifted comparisons such as w &gt;= StartWeight are false.
        /// </summary>
        public decimal? StartWeight { get; set; }


        public decimal? CarriesNumber { get; set; }


        public decimal? WeightPrice { get; set; }


        public decimal? ContinuedPrice { get; set; }


        public decimal? Status { get; set; }
    }


    /// <summary>
    /// Adds no members; only fixes NetGatewayResponse's type argument to ZtSyncFormulaApiItem[].
    /// </summary>
    public class ZtSyncFormulaApiResponse : NetGatewayResponse<ZtSyncFormulaApiItem[]>
    {
    }
}
