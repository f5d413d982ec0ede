/*
 * Declares a search result page of organization summaries that hold only ID, code and full name,
 * and a gateway response carrying that page.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseOrganizeSearchItem
    {
        public List<OrganizeResults> Results { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
    }

    public class OrganizeResults
    {
        /// <summary>
        /// ID is a plain long, so an unset entry reads 0 rather than null.
        /// </summary>
        public long ID { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
    }

    public class BasicBaseOrganizeSearchResponse : NetGatewayResponse<BasicBaseOrganizeSearchItem>
    {
        
    }
}
