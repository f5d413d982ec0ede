/*
 * Declares a sub-area record and a response type carrying an array of them; the response adds no
 * members to NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncSubAreaApiItem
    {
        public decimal? ItemId { get; set; }
        public string ItemName { get; set; }
        public string AreaId { get; set; }


        public string CreaterCode { get; set; }


        public long? CreateOn { get; set; }


        public string ReserveVol1 { get; set; }


        public long? UseSiteId { get; set; }


        public string ReserveVol2 { get; set; }


        /// <summary>
        /// Id is decimal? here but long? on ZtSyncDeleteSubAreaApiItem; converting decimal to long
        /// needs an explicit cast, which throws OverflowException when the value is out of range.
        /// </summary>
        public decimal? Id { get; set; }


        public string CreaterName { get; set; }


        public decimal? Status { get; set; }
    }


    public class ZtSyncSubAreaApiResponse : NetGatewayResponse<ZtSyncSubAreaApiItem[]>
    {
    }
}
