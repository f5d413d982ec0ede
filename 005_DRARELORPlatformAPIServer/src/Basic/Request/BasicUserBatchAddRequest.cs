/*
 * Sends a list of the UserAddDto records defined for basic.user.add to the basic.user.batchadd
 * operation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量新增用户信息
    /// </summary>
    public class BasicUserBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.batchadd";
        }

        /// <summary>
        /// Carries no attribute, so a null or empty list passes validation.
        /// </summary>
        public List<UserAddDto> UserAddDto { get; set; }

    }

}
