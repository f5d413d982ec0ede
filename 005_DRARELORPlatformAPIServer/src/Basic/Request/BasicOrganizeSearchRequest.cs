/*
 * Sends a keyword search to basic.organize.search with optional filters and paging, with
 * BasicBaseOrganizeSearchResponse as the response argument; only Keyword and the two paging values
 * are checked.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeSearchRequest : AbsNetGatewayRequest<BasicBaseOrganizeSearchResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.search";
        }

        /// <summary>
        /// Keyword must contain non-whitespace text; the nullable filters below may each be left
        /// null.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Keyword { get; set; }

        public long? ParentID { get; set; }

        public long? CompanyID { get; set; }

        public long? CostCenterID { get; set; }

        public long? ProvinceID { get; set; }

        public long? CityID { get; set; }

        public bool? SendAir { get; set; }

        /// <summary>
        /// Range bounds are inclusive, so 500 is the largest accepted value, as the message says.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize { get; set; }

        /// <summary>
        /// There is no Required here, but an omitted PageIndex is 0 and fails the Range, so pages
        /// count from 1.
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex { get; set; }

    }
}
