/*
 * Defines the basic.department.add request, which is answered with a plain NetGatewayResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// All three fields are strings, ID included, so Required rejects null and empty values, while
    /// any non-empty text passes whether it is numeric or not.
    /// </summary>
    public class BasicDeptAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.department.add";
        }
        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public string ID { get; set; }

        /// <summary>
        /// 名称FullName
        /// </summary>
        [Required(ErrorMessage = "名称FullName不能为空")]
        public string FullName { get; set; }

        /// <summary>
        /// 编号Code
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public string Code { get; set; }

    }
}
