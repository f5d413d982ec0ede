/*
 * Declares a quote record with area, fee, goods and class fields, where the fee, goods and class
 * codes each come paired with a name, and a response type carrying an array of them.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncMainApiItem
    {
        /// <summary>
        /// 适用网点
        /// </summary>
        public string UseSite { get; set; }


        /// <summary>
        /// EndDate, StartDate and CreateOn are long? numbers rather than DateTime?, unlike
        /// START_DATE and END_DATE on ZtSyncDrarelorQuotePriceItem.
        /// </summary>
        public long? EndDate { get; set; }


        public string GoodsTypeName { get; set; }


        public string Classes { get; set; }


        public string CreaterCode { get; set; }


        public string DispAreaId { get; set; }


        public long? UseSiteId { get; set; }


        public string Remark { get; set; }


        public string CreaterSite { get; set; }


        public string ClassesName { get; set; }


        public string ReserveVol1 { get; set; }


        public string ReserveVol2 { get; set; }


        public string Id { get; set; }


        public decimal? LeastPrice { get; set; }


        public string FeeTypeName { get; set; }


        /// <summary>
        /// PriceStatus and SortNo are decimal? and Status is long? here, while
        /// ZtSyncDrarelorQuotePriceItem uses int? for PRICE_STATUS and SORT_NO.
        /// </summary>
        public decimal? PriceStatus { get; set; }


        public string FeeType { get; set; }


        public string CreaterName { get; set; }


        public string GoodsType { get; set; }


        public decimal? SortNo { get; set; }


        public long? CreateOn { get; set; }


        public long? StartDate { get; set; }


        public string SendAreaId { get; set; }


        public long? Status { get; set; }


        public string QuoteName { get; set; }
    }


    public class ZtSyncMainApiResponse : NetGatewayResponse<ZtSyncMainApiItem[]>
    {
    }
}
