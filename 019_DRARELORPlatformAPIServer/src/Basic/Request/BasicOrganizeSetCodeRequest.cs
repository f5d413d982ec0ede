/*
 * Sets a new code on one organization through basic.organize.setcode, naming the organization, the
 * code and the acting user.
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
    public class BasicOrganizeSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Code here is a nullable long, not the string used by the batch set-code request. All
            // three fields reject only null; 0 or a negative value passes because no Range is
            // declared.
            return "basic.organize.setcode";
        }

        #region 属性

        /// <summary>
        /// 主键ID
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public long? Code { get; set; }
        /// <summary>
        /// 使用者ID
        /// </summary>
        [Required(ErrorMessage = "编使用者UserId不能为空")]
        public long? UserId { get; set; }
        #endregion

    }
}
