/*
 * Lists the child areas of ParentId. ParentId is a non-nullable long with Required and no Range,
 * and Required never rejects a value type. A request that leaves it unset therefore carries 0
 * without a validation error.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据上级地区主键获取地区
    /// </summary>
    public class BasicAreaQueryByPIdRequest : AbsNetGatewayRequest<BasicBaseAreaResponses>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyparentid";
        }
        /// <summary>
        /// 上级主键
        /// </summary>
        [Required(ErrorMessage = "上级主键不能为空")]
        public long ParentId { get; set; }
    }
}
