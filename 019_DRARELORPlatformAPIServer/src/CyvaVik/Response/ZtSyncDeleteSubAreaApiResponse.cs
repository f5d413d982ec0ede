/*
 * Declares a sub-area record and a response type whose payload is an array of them; the response
 * adds no members to NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDeleteSubAreaApiItem
    {
        public decimal? ItemId { get; set; }

        public string ItemName { get; set; }

        public string AreaId { get; set; }


        public string CreaterCode { get; set; }


        /// <summary>
        /// CreateOn is a long? rather than a DateTime?, so turning it into a date takes an explicit
        /// conversion chosen by the caller.
        /// </summary>
        public long? CreateOn { get; set; }


        public string ReserveVol1 { get; set; }


        public long? UseSiteId { get; set; }


        public string ReserveVol2 { get; set; }


        /// <summary>
        /// Id is long? here but decimal? on ZtSyncSubAreaApiItem, whose members otherwise match
        /// this class.
        /// </summary>
        public long? Id { get; set; }


        public string CreaterName { get; set; }


        public decimal? Status { get; set; }
    }


    public class ZtSyncDeleteSubAreaApiResponse : NetGatewayResponse<ZtSyncDeleteSubAreaApiItem[]>
    {
    }
}
