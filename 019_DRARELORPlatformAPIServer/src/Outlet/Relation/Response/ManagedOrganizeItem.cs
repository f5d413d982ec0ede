/*
 * Defines the reply for the managed-organize list. Each item names a related organize by Id, code
 * and name, and ManagedOrganizeResponses wraps an array of them as the gateway payload.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Response
{
    public class ManagedOrganizeItem
    {
        public Int64 RelatedOrganizeId { get; set; }
        public string RelatedOrganizeCode { get; set; }
        public string RelatedOrganizeName { get; set; }
    }

    public class ManagedOrganizeResponses : NetGatewayResponse<ManagedOrganizeItem[]>
    {
    }
}
