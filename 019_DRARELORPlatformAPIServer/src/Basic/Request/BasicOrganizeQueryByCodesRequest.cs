/*
 * Requests the organizations matching a list of codes through basic.organize.querybycodes.
 */
#region

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据网点Code集合来查询相关网点信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByCodesRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Required on a List only checks for null. An empty Codes list passes, and null or
            // empty entries inside the list are not checked.
            return "basic.organize.querybycodes";
        }

        #region 属性   
        /// <summary>
        /// 网点代码
        /// </summary>
        [Required(ErrorMessage = "网点代码Code不能为空")]
        public List<string> Codes { get; set; }
        #endregion
    }
}
