/*
 * Updates a department's FullName and Code for the given ID and records ModifiedUserID. All four
 * properties are Required: the nullable longs fail only when null, and the strings fail when null,
 * empty or whitespace. Unlike BasicDeptBatchUpdateRequest it has no Range checks, so an ID of 0
 * passes.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 更新部门
    /// </summary>
    public class BasicDeptUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.update";
        }
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? ID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Required(ErrorMessage = "名称FullName不能为空")]
        public string FullName { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [Required(ErrorMessage = "修改人ModifiedUserID不能为空")]
        public long? ModifiedUserID { get; set; }
        /// <summary>
        /// 部门编码
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public string Code { get; set; }
    }
}
