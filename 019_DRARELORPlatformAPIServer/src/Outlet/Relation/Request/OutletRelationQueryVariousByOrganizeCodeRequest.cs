/*
 * Net gateway request to outlet.relation.queryvariousbyorganizecode that looks up relations for
 * one organization code and is answered by OutletRelationResponses. The lookup can be narrowed by
 * lists of relation categories and usage scopes. OrganizeCode carries the Required data
 * annotation, while CategoryIds and Scope carry no such attribute.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Relation.Response;
using DRARELOR.Platform.API.Server.Organization.QueryByArea;
using DRARELOR.Platform.API.Server.OrganizeFinancialCenter.AuthorityOrganizeFinanciaCenterBatchGet;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    /// <summary>
    /// 查询上级组织
    /// </summary>
    public class OutletRelationQueryVariousByOrganizeCodeRequest : AbsNetGatewayRequest<OutletRelationResponses>
    {
        protected override string ApiName()
        {
            return "outlet.relation.queryvariousbyorganizecode";
        }
        /// <summary>
        /// 关系类型
        /// </summary>
        public List<CategoryId> CategoryIds { get; set; }

        /// <summary>
        /// 组织编码
        /// </summary>
        [Required]
        public string OrganizeCode { get; set; }

        /// <summary>
        /// 关系使用范围
        /// </summary>
        public List<RelationScope> Scope { get; set; }
    }
}
