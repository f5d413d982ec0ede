/*
 * Request for the basic.kilometer.update gateway API, carrying a string ID, the modifying user's
 * ID and a speed, typed to a plain NetGatewayResponse. Speed is a string here, unlike the int?
 * Speed of the batch update.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Common;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 修改公里数请求
    /// </summary>
    public class BasicKiloMeterUpdateRequest
      : AbsNetGatewayRequest<NetGatewayResponse>
    {

        /// <summary>
        /// Constant literal, unaffected by the fields.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.kilometer.update";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage="主键Id不能为空")]
        public string ID
        {
            // Required on a string fails for null, empty or whitespace-only IDs.
            get;
            set;
        }

        /// <summary>
        /// 修改人主键ID
        /// </summary>
        [Required(ErrorMessage="修改人主键ModifiedUserNameID不能为空")]
        public long? ModifiedUserNameID
        {
            // Nullable, so Required fails only when it is null; 0 passes because no Range is
            // applied.
            get;
            set;
        }

        /// <summary>
        /// 速度
        /// </summary>
        public string Speed
        {
            // String with no validation, so any text or null is accepted.
            get;
            set;
        }

    }
}
