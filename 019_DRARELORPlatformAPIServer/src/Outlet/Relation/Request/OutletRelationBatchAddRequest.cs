/*
 * Batch form of the relation add. One related organize code and one creator are paired with a list
 * of category IDs and a list of organize codes.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    /// <summary>
    /// Only RelatedOrganizeCode and CreateUserId carry [Required]. The two lists have no attribute,
    /// so a null or empty list passes annotation validation.
    /// </summary>
    public class OutletRelationBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.batchadd";
        }        
        /// <summary>
        /// 分类ID号集合
        /// </summary>
        public List<CategoryId> CategoryIds { get; set; }
        /// <summary>
        /// 关联机构代码
        /// </summary>
        [Required]
        public string RelatedOrganizeCode { get; set; }
        /// <summary>
        /// 机构代码集合
        /// </summary>
        public List<string> OrganizeCodes { get; set; }
        /// <summary>
        /// 创建者
        /// </summary>
        [Required]
        public Nullable<Int64> CreateUserId { get; set; }


    }
}
