using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Code is a long? here, while BasicOrganizeBatchSetCodeRequest takes a string code.
    /// </summary>
    public class BasicOrganizeSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.organize.setcode";
        }

        /// <summary>
        /// Required catches only null; 0 or negative ids pass.
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }

        [Required(ErrorMessage = "编号Code不能为空")]
        public long? Code { get; set; }

        [Required(ErrorMessage = "编使用者UserId不能为空")]
        public long? UserId { get; set; }

    }
}
