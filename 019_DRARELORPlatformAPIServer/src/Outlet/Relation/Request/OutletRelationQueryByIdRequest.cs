/*
 * Fetches one relation by category and Id and reads the reply as a single OutletRelationItem.
 * Scope is an optional list of RelationScope values with no [Required], so null is accepted.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Relation.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public class OutletRelationQueryByIdRequest : AbsNetGatewayRequest<OutletRelationResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.querybyid";
        }
        /// <summary>
        /// 类型
        /// </summary>
        [Required]
        public CategoryId CategoryId { get; set; }
        /// <summary>
        /// 作用域
        /// </summary>
        public List<RelationScope> Scope { get; set; }
        /// <summary>
        /// Id号
        /// </summary>
        [Required]
        public Nullable<Int64> Id { get; set; }
    }
}
