/*
 * Declares a fee record that pairs a PDA_SN string with site fields, and a response type carrying
 * an array of them. The three *_FEE_SUY amounts are decimal? and BL_USE is an int?. START_TIME and
 * END_TIME are independent DateTime? values: nothing here requires START_TIME to precede END_TIME,
 * or either one to be set.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorPdaSnFeeItem
    {
        public string PDA_SN { get; set; }
        public long? SITE_ID { get; set; }
        public string SITE_CODE { get; set; }
        public string SITE_NAME { get; set; }
        public decimal? TWO_FEE_SUY { get; set; }
        public decimal? DISPA_FEE_SUY { get; set; }
        public decimal? BILL_FEE_SUY { get; set; }
        public int? BL_USE { get; set; }
        public System.DateTime? START_TIME { get; set; }
        public System.DateTime? END_TIME { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSERNAME { get; set; }
        public long? CREATEUSERNAMEID { get; set; }
        public string CREATESITE { get; set; }
        public long? CREATESITEID { get; set; }
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDUSERNAME { get; set; }
        public long? MODIFIEDUSERNAMEID { get; set; }
        public string MODIFIEDSITE { get; set; }
        public long? MODIFIEDSITEID { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        public string MODIFYSOURCE { get; set; }
        public string PDA_COMPANY { get; set; }
        public string PDA_MODEL { get; set; }
    }


    /// <summary>
    /// Adds no members; only fixes NetGatewayResponse's type argument to
    /// ZtSyncDrarelorPdaSnFeeItem[].
    /// </summary>
    public class ZtSyncDrarelorPdaSnFeeResponse : NetGatewayResponse<ZtSyncDrarelorPdaSnFeeItem[]>
    {
    }
}
