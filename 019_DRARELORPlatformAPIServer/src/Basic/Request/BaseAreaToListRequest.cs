/*
 * Describes a paged area-list query sent through the gateway and pairs it with
 * BaseAreaToListResponse. PageSize must be 1 to 500 and PageIndex at least 1. Both are plain ints,
 * so leaving either unset gives 0, which fails its Range check.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BaseAreaToListRequest : AbsNetGatewayRequest<BaseAreaToListResponse>
    {
        /// <summary>
        /// Overrides the base ApiName hook with a constant, so every instance of this request
        /// reports the same operation name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.area.tolist";
        }

        /// <summary>
        /// 完整名称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize { get; set; }

        /// <summary>
        /// 查询页码
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex { get; set; }
    }
}
