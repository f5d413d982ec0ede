/*
 * Declares a quote price record and a response type carrying an array of them. Areas are
 * referenced by the SEND_AREA_ID and DISP_AREA_ID strings, with their names alongside. START_DATE
 * and END_DATE are independent DateTime? values, and this type neither orders nor requires them.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorQuotePriceItem
    {
        public string ID { get; set; }
        public string QUOTE_NAME { get; set; }
        public string USE_SITE { get; set; }
        public string FEE_TYPE { get; set; }
        public string GOODS_TYPE { get; set; }
        public string TIME_LIMITED { get; set; }
        public int? WEIGHT_TYPE { get; set; }
        public string SOON_PIECE_TYPE { get; set; }
        /// <summary>
        /// CARRIES_NUMBER and DISCARDS_NUMBER are double? while LEAST_PRICE is decimal?, so
        /// combining them needs an explicit conversion.
        /// </summary>
        public double? CARRIES_NUMBER { get; set; }
        public double? DISCARDS_NUMBER { get; set; }
        public string CLASS { get; set; }
        public decimal? LEAST_PRICE { get; set; }
        public int? PRICE_TYPE { get; set; }
        public string SEND_AREA_ID { get; set; }
        public string SEND_AREA_NAME { get; set; }
        public string DISP_AREA_ID { get; set; }
        public string DISP_AREA_NAME { get; set; }
        public System.DateTime? START_DATE { get; set; }
        public System.DateTime? END_DATE { get; set; }
        public int? PRICE_STATUS { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSERID { get; set; }
        public string CREATEBY { get; set; }
        public string CREATESITE { get; set; }
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDUSERID { get; set; }
        public string MODIFIEDBY { get; set; }
        public string MODIFIEDSITE { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        /// <summary>
        /// SITE_ID is int? here while SITE_ID on the quote area and sub-area items is long?, so
        /// copying from those needs an explicit cast.
        /// </summary>
        public int? SITE_ID { get; set; }
        public int? SORT_NO { get; set; }
        public int? DELETIONSTATECODE { get; set; }
    }


    public class ZtSyncDrarelorQuotePriceResponse : NetGatewayResponse<ZtSyncDrarelorQuotePriceItem[]>
    {
    }
}
