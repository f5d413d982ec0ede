/*
 * Declares a per-site balance account record and a response type carrying an array of them. The
 * amounts InitianlMoney, WarnMoney, BalanceMoney, FrozenMoney and CloseMoney are decimal?, which
 * keeps base-10 amounts exact. BlFrozen, BlOpen, BlNotice and OpenType are int? with no range
 * enforced by this type.
 */
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtSyncDrarelorBalanceAccountItem
    {
        public long? CenterID { get; set; }
        public string CenterName { get; set; }
        public long? SiteID { get; set; }
        public string SiteName { get; set; }
        public int? SiteLevel { get; set; }
        public decimal? InitianlMoney { get; set; }
        public decimal? WarnMoney { get; set; }
        public System.DateTime? WarnDate { get; set; }
        /// <summary>
        /// With decimal? arithmetic, a null operand makes the result null: BalanceMoney -
        /// FrozenMoney is null if either is null, not the other value.
        /// </summary>
        public decimal? BalanceMoney { get; set; }
        public decimal? FrozenMoney { get; set; }
        public System.DateTime? FrozenDate { get; set; }
        public int? BlFrozen { get; set; }
        public int? BlOpen { get; set; }
        public int? BlNotice { get; set; }
        public System.DateTime? OpenDate { get; set; }
        public System.DateTime? CloseDate { get; set; }
        public decimal? CloseMoney { get; set; }
        public string CreateUserName { get; set; }
        public string CreateSite { get; set; }
        public System.DateTime? CreateOn { get; set; }
        public string ModifiedUserName { get; set; }
        public string ModifiedSite { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public string ModifySource { get; set; }
        public string Reamrk { get; set; }
        public int? OpenType { get; set; }
        public string CenterCode { get; set; }
        public string SiteCode { get; set; }
        public long? CreateUserID { get; set; }
        public long? CreateSiteID { get; set; }
        public long? ModifiederID { get; set; }
        public long? ModifiedSiteID { get; set; }
        /// <summary>
        /// ID is a string while CenterID, SiteID and the user and site IDs are long?, so they
        /// cannot share one key type.
        /// </summary>
        public string ID { get; set; }
    }


    /// <summary>
    /// Adds no members; only fixes the type argument of NetGatewayResponse to
    /// ZtSyncDrarelorBalanceAccountItem[].
    /// </summary>
    public class ZtSyncDrarelorBalanceAccountResponse : NetGatewayResponse<ZtSyncDrarelorBalanceAccountItem[]>
    {
    }
}
