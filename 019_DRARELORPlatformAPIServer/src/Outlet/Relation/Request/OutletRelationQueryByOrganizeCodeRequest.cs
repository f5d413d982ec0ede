/*
 * Looks up relations for one organize code within a category and reads the reply as an array of
 * OutletRelationItem, where QueryById returns one item. [Required] rejects an empty OrganizeCode
 * as well as null, because empty strings are refused by default.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Relation.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public class OutletRelationQueryByOrganizeCodeRequest : AbsNetGatewayRequest<OutletRelationResponses>
    {
        protected override string ApiName()
        {
            return "outlet.relation.querybyorganizecode";
        }
        /// <summary>
        /// 分类ID号
        /// </summary>
        [Required]
        public CategoryId CategoryId { get; set; }
        /// <summary>
        /// 机构代码
        /// </summary>
        [Required]
        public string OrganizeCode { get; set; }
        /// <summary>
        /// 范围
        /// </summary>
        public List<RelationScope> Scope { get; set; }
    }
}
