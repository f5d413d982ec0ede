/*
 * Request for the basic.kilometer.add gateway API, carrying a center code, a site code, a
 * kilometre figure and the creating user's ID, typed to a plain NetGatewayResponse. Every property
 * has a Required attribute with its own message.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 添加公里数请求
    /// </summary>
    public class BasicKiloMeterAddRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns the constant API name only.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.kilometer.add";
        }

        /// <summary>
        /// 中心编号
        /// </summary>
        [Required(ErrorMessage="中心编号CenterCode不能为空")]
        public long? CenterCode
        {
            // Nullable long, so the Required check fails when it is left null.
            get;
            set;
        }

        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage="网点编号SiteCode不能为空")]
        public long? SiteCode
        {
            // Same rule as CenterCode: null fails Required.
            get;
            set;
        }

        /// <summary>
        /// 公里数
        /// </summary>
        [Required(ErrorMessage="公里数KiloMeter不能为空")]
        public int KiloMeter
        {
            // An int can never be null, so this Required check passes even when the value is left
            // at its default 0.
            get;
            set;
        }

        /// <summary>
        /// 创建者主键ID
        /// </summary>
        [Required(ErrorMessage="创建者主键CreateUserNameID不能为空")]
        public long? CreateUserNameID
        {
            // Nullable, so Required rejects a missing creator ID; any non-null value, including 0,
            // passes.
            get;
            set;
        }
    }
}
