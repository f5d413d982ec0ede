namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class ZtSyncAreaApiResponse : NetGatewayResponse<ZtSyncAreaApiItem[]>
    {
        public ZtSyncAreaApiResponse() : base()
        {
        }
    }

    /// <summary>
    /// The summaries give the gateway field names, which differ from these property names. CreateOn
    /// is a raw long rather than a DateTime, so the caller must convert it. ReserveVol1 and
    /// ReserveVol2 are strings even where they hold identifiers.
    /// </summary>
    public class ZtSyncAreaApiItem
    {
        /// <summary>
        /// site_name
        /// </summary>
        public string UseSiteName { get; set; }

        /// <summary>
        /// userId
        /// </summary>
        public string CreaterCode { get; set; }

        /// <summary>
        /// siteId
        /// </summary>
        public long? UseSiteId { get; set; }

        /// <summary>
        /// remark
        /// </summary>
        public string Remark { get; set; }

        public string CreaterName { get; set; }

        /// <summary>
        /// name
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// AreaType and Status are decimal?, so compare them with decimal literals such as 1m.
        /// Integer codes still bind.
        /// </summary>
        public decimal? AreaType { get; set; }

        /// <summary>
        /// createDate
        /// </summary>
        public long? CreateOn { get; set; }

        /// <summary>
        /// cityInfo
        /// </summary>
        public string ReserveVol1 { get; set; }

        /// <summary>
        /// cityId
        /// </summary>
        public string ReserveVol2 { get; set; }

        /// <summary>
        /// id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// status
        /// </summary>
        public decimal? Status { get; set; }
    }
}
