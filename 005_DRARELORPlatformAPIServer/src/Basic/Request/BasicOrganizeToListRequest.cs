/*
 * Requests a paged organization list from basic.organize.tolist, filtered by the optional
 * ParentID, Name, IsInnerOrganize and Childrens, with BasicBaseOrganizeListResponse as the
 * response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeToListRequest : AbsNetGatewayRequest<BasicBaseOrganizeListResponse>
    {
        protected override string ApiName()
        {
            return "basic.organize.tolist";
        }

        public long? ParentID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// A bool? here, while the add and update requests carry IsInnerOrganize as an int?.
        /// </summary>
        public bool? IsInnerOrganize { get; set; }

        public bool? Childrens { get; set; }

        /// <summary>
        /// Range is inclusive, matching the 1-500 message.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize { get; set; }

        /// <summary>
        /// An unset PageIndex is 0 and fails this Range, so the first page is 1.
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex { get; set; }

        /// <summary>
        /// Carries no validation attribute, so any value, including 0, is accepted.
        /// </summary>
        public int RecordCount { get; set; }
    }
}
