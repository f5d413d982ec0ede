/*
 * Looks up one area by its primary key. Id is a nullable long under Required, so validation fails
 * only when Id is null. Any number, including 0, passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据地区主键Id，查询地区信息，返回BasicBaseAreaResponse
    /// </summary>
    public class BasicAreaQueryByIdRequest : AbsNetGatewayRequest<BasicBaseAreaResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyid";
        }
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }
    }
}
