/*
 * Looks up the transfer centers for a list of organization ids and replies with
 * BasicBaseOrganizeExpressCenterResponse. IDs has no attribute, so this class does not reject a
 * null or empty list.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据组织结构的集合主键，返回中转中心
    /// </summary>
    public class BasicBaseOrganizeExpressCenterRequest : AbsNetGatewayRequest<BasicBaseOrganizeExpressCenterResponse>
    {

        protected override string ApiName()
        {
            return "basic.organizeexpress.querycenter";
        }

        /// <summary>
        /// 所属公司主键
        /// </summary>
        public List<long> IDs { get; set; }
    }
}
