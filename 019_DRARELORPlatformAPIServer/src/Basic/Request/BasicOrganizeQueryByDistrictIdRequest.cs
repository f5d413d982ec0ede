/*
 * Asks basic.organize.querybydistrictid for the organizations of one county or district, typed to
 * return BasicBaseOrganizeResponses.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据县区ID获取组织机构信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByDistrictIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // DistrictId is a plain long, so the Range of 1 to long.MaxValue, not Required, is
            // what rejects an unset 0 or a negative id.
            return "basic.organize.querybydistrictid";
        }

        #region 属性

        /// <summary>
        /// 县区ID
        /// </summary>
        [Required(ErrorMessage = "县区ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "县区ID超出范围")]
        public long DistrictId { get; set; }
        #endregion

    }
}
