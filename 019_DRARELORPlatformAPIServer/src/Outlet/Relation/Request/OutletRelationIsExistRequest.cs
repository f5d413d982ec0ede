/*
 * Asks whether relations exist for one organize code across a list of category IDs. The answer is
 * a plain gateway response with no typed payload.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Relation.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    /// <summary>
    /// CategoryIds has no [Required], so a null list passes validation. A null or empty
    /// OrganizeCode fails it.
    /// </summary>
    public class OutletRelationIsExistRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.isexist";
        }
        /// <summary>
        /// 分类ID号集合
        /// </summary>
        public List<CategoryId> CategoryIds { get; set; }
        /// <summary>
        /// 机构代码
        /// </summary>
        [Required]
        public string OrganizeCode { get; set; }
    }
}
