/*
 * Defines the reply shapes for relation queries. OutletRelationItem is one relation, and three
 * gateway responses wrap it as a single item, an array, or a paged Response.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Server.Outlet.Relation.Request;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Response
{
    public class OutletRelationItem
    {
        public Int64 ID { get; set; }
        public CategoryId CategoryId { get; set; }
        public Int64 RelatedOrganizeId { get; set; }
        public string RelatedOrganizeCode { get; set; }
        public string RelatedOrganizeName { get; set; }
        /// <summary>
        /// Keys are strings and values are untyped objects, so a caller has to cast each value
        /// itself.
        /// </summary>
        public Dictionary<string, object> Scopes { get; set; }
    }

    /// <summary>
    /// The payload is a Response page, which gives Results plus page size, page index and record
    /// count.
    /// </summary>
    public class OutletRelationPageResponses : NetGatewayResponse<Response<OutletRelationItem>>
    {
    }

    public class OutletRelationResponse : NetGatewayResponse<OutletRelationItem>
    {
    }

    public class OutletRelationResponses : NetGatewayResponse<OutletRelationItem[]>
    {
    }
}
