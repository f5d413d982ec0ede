/*
 * Describes the single-record basic.organize.delete call, which takes a nullable organization key
 * and a nullable user key.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 删除组织机构/网点接口请求类
    /// </summary>
    public class BasicOrganizeDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Both keys are nullable, so Required does reject a missing value. Any number that is
            // set, including 0 or a negative, passes because no Range is declared.
            return "basic.organize.delete";
        }
        #region 属性
        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }
        /// <summary>
        /// 使用者主键UserID
        /// </summary>
        [Required(ErrorMessage = "使用者主键UserID不能为空")]
        public long? UserID { get; set; }
        #endregion

    }
}
