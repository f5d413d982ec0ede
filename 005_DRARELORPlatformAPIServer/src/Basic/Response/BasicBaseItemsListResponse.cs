/*
 * Wraps one page of BasicBaseItemsItem records with paging numbers and exposes it as a gateway
 * response payload.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;


namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseItemsListItem
    {
        /// <summary>
        /// Items is null when never assigned, so check it before iterating.
        /// </summary>
        public List<BasicBaseItemsItem> Items { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
    }
    public class BasicBaseItemsListResponse : NetGatewayResponse<BasicBaseItemsListItem>
    {

    }


    public class BasicBaseItemsListResponses : NetGatewayResponses<BasicBaseItemsListItem>
    {
       
    }
}
