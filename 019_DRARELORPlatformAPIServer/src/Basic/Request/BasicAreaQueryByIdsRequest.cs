/*
 * Looks up several areas at once from an array of ids. Ids has no validation attribute, so this
 * class does not reject a null or empty array.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据地区主键Id[数组]，查询地区信息，返回BasicBaseAreaResponses
    /// </summary>
    public class BasicAreaQueryByIdsRequest : AbsNetGatewayRequest<BasicBaseAreaResponses>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyids";
        }

        /// <summary>
        /// 区域ID数组
        /// </summary>
        public Int64[] Ids { get; set; }
    }
}
