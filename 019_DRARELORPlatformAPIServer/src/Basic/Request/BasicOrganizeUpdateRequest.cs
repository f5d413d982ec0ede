/*
 * Bundles the parts of an organization update under basic.organize.updatefull. The base data
 * object is Required and must be non-null, while the express and GIS parts may be left null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;


namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 资源网点物理数据
    /// </summary>
    public class BasicOrganizeUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.organize.updatefull"; }

        /// <summary>
        /// 网点基础数据
        /// </summary>
        [Required]
        public  BaseOrganizeUpdateDto BaseOrganizeUpdateDto { get; set; }

        /// <summary>
        /// 网点快递数据
        /// </summary>
        public OrganizeExpressUpdateDto OrganizeExpressUpdateDto { get; set; }

        /// <summary>
        /// 网点GIS数据
        /// </summary>
        public OrganizeGisUpdateDto OrganizeGisUpdateDto { get; set; }

    }


}
