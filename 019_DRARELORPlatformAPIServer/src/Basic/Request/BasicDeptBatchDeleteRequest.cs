/*
 * Requests batch deletion of department Id as UserId, with an optional IP. Both ids are
 * non-nullable longs, so Required never fails on them. The Range minimum of 1 rejects a default 0,
 * and {0} in the message becomes the property name.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDeptBatchDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.batchdelete";
        }

        /// <summary>
        /// 部门Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 操作用户id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        public string IP { get; set; }
    }
}
