/*
 * Declares a deleted sub-area record and a response type carrying an array of them; the response
 * adds no members to NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// Deleted sub-area rows. These match ZtSyncDrarelorQuoteAreaSubItem except USE_SITE_ID, which is
    /// a long here.
    /// </summary>
    public class ZtSyncDrarelorQuoteAreaSubDeletedItem
    {
        /// <summary>
        /// ID, AREA_ID and the user ID fields are strings, and ordinary string equality on them is
        /// case- and whitespace-sensitive.
        /// </summary>
        public string ID { get; set; }
        public string AREA_ID { get; set; }
        public string SITE_NAME { get; set; }
        /// <summary>
        /// SITE_ID and USE_SITE_ID are both long? here, so they can be compared directly without
        /// conversion.
        /// </summary>
        public long? SITE_ID { get; set; }
        public string CREATEUSERID { get; set; }
        public string CREATEBY { get; set; }
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDUSERID { get; set; }
        public string MODIFIEDBY { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        public int? DELETIONSTATECODE { get; set; }
        public long? USE_SITE_ID { get; set; }
    }


    public class ZtSyncDrarelorQuoteAreaSubDeletedResponse : NetGatewayResponse<ZtSyncDrarelorQuoteAreaSubDeletedItem[]>
    {
    }
}
