/*
 * Carries the arguments of the basic.organize.batchdelete gateway call: an organization key, the
 * acting user and an optional IP. The call is paired with the plain NetGatewayResponse.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量删除组织机构接口请求类
    /// </summary>
    public class BasicOrganizeBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Id and UserID are non-nullable longs, so Required can never fail on them. The Range
            // of 1 to long.MaxValue is what rejects an unset 0 or a negative value. IP has no
            // attribute and may be null.
            return "basic.organize.batchdelete";
        }

        #region 属性
        /// <summary>
        /// 组织机构主键
        /// </summary>
        [Required(ErrorMessage = "组织机构主键不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Required(ErrorMessage = "用户ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserID { get; set; }
        /// <summary>
        /// 用户IP
        /// </summary>
        public string IP { get; set; }
        #endregion

    }
}
