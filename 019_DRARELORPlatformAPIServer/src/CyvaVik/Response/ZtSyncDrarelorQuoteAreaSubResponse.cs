/*
 * Declares a sub-area record and a response type carrying an array of them.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorQuoteAreaSubItem
    {
        public string ID { get; set; }
        public string AREA_ID { get; set; }
        public string SITE_NAME { get; set; }
        public long? SITE_ID { get; set; }
        public string CREATEUSERID { get; set; }
        public string CREATEBY { get; set; }
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDUSERID { get; set; }
        public string MODIFIEDBY { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        public int? DELETIONSTATECODE { get; set; }
        /// <summary>
        /// USE_SITE_ID is int? while SITE_ID is long?. Copying it into
        /// ZtSyncDrarelorQuoteAreaSubDeletedItem widens implicitly, but copying from that class
        /// back into this one needs an explicit cast.
        /// </summary>
        public int? USE_SITE_ID { get; set; }
    }


    /// <summary>
    /// Adds no members; only fixes the type argument of NetGatewayResponse.
    /// </summary>
    public class ZtSyncDrarelorQuoteAreaSubResponse : NetGatewayResponse<ZtSyncDrarelorQuoteAreaSubItem[]>
    {
    }
}
