/*
 * Carries the basic.organize.batchsetcode arguments that assign a new string Code to the
 * organization with key Id. It also records the acting UserId and an optional IP.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据主键Id重新设置编码接口请求类
    /// </summary>
    public class BasicOrganizeBatchSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Code's Required check rejects null, empty and whitespace-only strings, since empty
            // strings are disallowed by default. Id and UserId are plain longs, so their Range of
            // 1 to long.MaxValue, not Required, is what turns away an unset 0.
            return "basic.organize.batchsetcode";
        }

        #region 属性

        /// <summary>
        /// 主键ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Code { get; set; }
        /// <summary>
        /// 使用者ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }
        /// <summary>
        /// 用户IP
        /// </summary>
        public string IP { get; set; }
        #endregion

    }
}
