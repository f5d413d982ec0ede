/*
 * Carries one authorization-config record for an update call whose reply is the plain
 * NetGatewayResponse, with no typed payload.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtUpdateAuthorizationConfigRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.updateauthorizationconfig";
        }

        /// <summary>
        /// Id is nullable, so an unset id stays null rather than 0.
        /// </summary>
        public long? Id { get; set; }
        public string ProvinceId { get; set; }
        public string ProvinceName { get; set; }
        public string SiteCode { get; set; }
        public string SiteName { get; set; }
        /// <summary>
        /// InitiateMode defaults to false when unset.
        /// </summary>
        public bool InitiateMode { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifyStaff { get; set; }
    }
}
