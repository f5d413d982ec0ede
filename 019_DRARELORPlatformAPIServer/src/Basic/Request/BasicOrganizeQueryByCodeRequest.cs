/*
 * Looks up one organization by its code through basic.organize.querybycode, typed to return
 * BasicBaseOrganizeResponse. Enabled, deletion and data-source values travel along with the code.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据网点Code来查询相关网点信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByCodeRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Code's Required check refuses null, empty and whitespace-only strings. Enabled,
            // DeletionStateCode and DataSource are enums with no attributes. Left unset, each
            // holds its enum's default value and is never rejected by validation.
            return "basic.organize.querybycode";
        }

        #region 属性   
        /// <summary>
        /// 网点代码
        /// </summary>
        [Required(ErrorMessage = "网点代码Code不能为空")]
        public string Code { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public EnableStatus Enabled { get; set; }
        /// <summary>
        /// 删除码
        /// </summary>
        public DeleteStatus DeletionStateCode { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public DataSource DataSource { get; set; }
        #endregion

    }
}
