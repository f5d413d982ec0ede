/*
 * Declares a quote area record and a response type carrying an array of them.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorQuoteAreaItem
    {
        /// <summary>
        /// ID and the user ID fields are strings while SITE_ID is long?, so lookups on SITE_ID and
        /// on ID need different key types.
        /// </summary>
        public string ID { get; set; }
        public string AREA_NAME { get; set; }
        public string USE_SITE { get; set; }
        public long? SITE_ID { get; set; }
        /// <summary>
        /// AREA_TYPE, SEQ_NUM and DELETIONSTATECODE are int?, and this type puts no range on them;
        /// null means no value was set.
        /// </summary>
        public int? AREA_TYPE { get; set; }

        public int? SEQ_NUM { get; set; }

        public string REMARK { get; set; }
        public string CREATEUSERID { get; set; }
        public string CREATEBY { get; set; }
        public string CREATESITE { get; set; }
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDUSERID { get; set; }
        public string MODIFIEDBY { get; set; }
        public string MODIFIEDSITE { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        public int? DELETIONSTATECODE { get; set; }
    }


    public class ZtSyncDrarelorQuoteAreaResponse : NetGatewayResponse<ZtSyncDrarelorQuoteAreaItem[]>
    {
    }
}
