/*
 * Net gateway request to outlet.relation.tolist for one page of outlet relations of the required
 * CategoryId, answered by OutletRelationPageResponses. PageSize and PageIndex select the page, and
 * Scope lists usage scopes. The Organize and RelatedOrganize id, code and name properties describe
 * the two organizations of a relation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Relation.Response;
using DRARELOR.Platform.API.Server.Organization.QueryByArea;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    /// <summary>
    /// 获取网点关系分页信息
    /// </summary>
    public class OutletRelationToListRequest : AbsNetGatewayRequest<OutletRelationPageResponses>
    {
        protected override string ApiName()
        {
            return "outlet.relation.tolist";
        }

        /// <summary>
        /// 关系类型
        /// </summary>
        [Required]
        public CategoryId CategoryId { get; set; }

        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 关系使用范围
        /// </summary>
        public List<RelationScope> Scope { get; set; }

        /// <summary>
        /// Nullable, unlike the int paging fields, so an unset id stays distinguishable from 0.
        /// </summary>
        public long? OrganizeId { get; set; }

        public string OrganizeCode { get; set; }

        public string OrganizeName { get; set; }

        public long? RelatedOrganizeId { get; set; }

        public string RelatedOrganizeCode { get; set; }

        public string RelatedOrganizeName { get; set; }

        /// <summary>
        /// Defaults to 0 instead of null, so a request built without setting it still carries the
        /// value 0.
        /// </summary>
        public int? DeletionStateCode { get; set; } = 0;
    }
}
