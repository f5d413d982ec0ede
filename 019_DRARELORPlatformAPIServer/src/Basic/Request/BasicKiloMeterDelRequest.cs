/*
 * Request for the basic.kilometer.delete gateway API, deleting one record by a string Id, typed to
 * a plain NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 删除公里数请求
    /// </summary>
    public class BasicKiloMeterDelRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Constant literal for the delete.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.kilometer.delete";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage="主键Id不能为空")]
        public string Id
        {
            // Required rejects a null, empty or whitespace-only Id.
            get;
            set;
        }
    }
}
