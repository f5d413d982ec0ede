/*
 * Adds a department given its ID, FullName and Code. All three are strings under Required, so each
 * fails validation when null, empty or whitespace. ID is text here, while the other department
 * requests use numeric ids.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDeptAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public string ID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Required(ErrorMessage = "名称FullName不能为空")]
        public string FullName { get; set; }
        /// <summary>
        /// 部门编码
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public string Code { get; set; }

        protected override string ApiName()
        {
            return "basic.department.add";
        }
    }
}
