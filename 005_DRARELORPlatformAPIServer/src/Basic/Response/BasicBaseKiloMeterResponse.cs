/*
 * Declares the kilometer record exchanged with the gateway and binds it as the payload type of
 * single and plural Net gateway responses. The record mixes identifier types: ID and CreateSiteID
 * are strings, SiteID is a nullable int, and CreateUserNameID and ModifiedUserNameID are nullable
 * long, so joins against other records may need conversions.
 */
using System;
using DRARELOR.Platform.API.Gateway.Java;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseKiloMeterItem
    {
        public string ID { get; set; }
        public string CenterAdderss { get; set; }
        public string ModifiedSiteID { get; set; }
        public string ModifySource { get; set; }
        public string SiteAdderss { get; set; }
        public string CenterName { get; set; }
        public string CreateUserName { get; set; }
        public string SiteName { get; set; }
        public string ModifiedSite { get; set; }
        public string ModifiedUserName { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public Nullable<int> Speed { get; set; }
        public string Remark { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public string CreateSite { get; set; }
        public string SiteCode { get; set; }
        /// <summary>
        /// KiloMeter and Speed are nullable int, OperationTime is a nullable float and Days is a
        /// nullable long, so arithmetic mixing them needs explicit casts and null checks.
        /// </summary>
        public Nullable<int> KiloMeter { get; set; }
        public Nullable<long> CreateUserNameID { get; set; }
        public string CreateSiteID { get; set; }
        public Nullable<long> ModifiedUserNameID { get; set; }
        public Nullable<float> OperationTime { get; set; }
        public Nullable<long> Days { get; set; }
        public string UseSite { get; set; }
        public string CenterCode { get; set; }
        public Nullable<int> SiteID { get; set; }
    }


    public class BasicBaseKiloMeterResponse : NetGatewayResponse<BasicBaseKiloMeterItem>
    {

    }


    public class BasicBaseKiloMeterResponses : NetGatewayResponses<BasicBaseKiloMeterItem>
    {
        
    }
}
