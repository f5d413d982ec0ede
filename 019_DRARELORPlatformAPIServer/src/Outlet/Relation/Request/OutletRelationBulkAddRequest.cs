/*
 * Adds relations in bulk under a single category. Map holds organize codes as string keys and
 * string values, and the request is answered with a plain gateway response.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    /// <summary>
    /// CreateUserId is a plain Int64, so [Required] cannot reject it: an unset value is 0 and still
    /// passes. On Map, [Required] rejects only null, so an empty dictionary is accepted.
    /// </summary>
    public class OutletRelationBulkAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.bulkadd";
        }
        /// <summary>
        /// 分类
        /// </summary>
        [Required]
        public CategoryId CategoryId { get; set; }
        /// <summary>
        /// 创建用户Id号
        /// </summary>
        [Required]
        public Int64 CreateUserId { get; set; }
        /// <summary>
        /// 机构代码Map
        /// </summary>
        [Required]
        public Dictionary<string, string> Map { get; set; }
    }
}
