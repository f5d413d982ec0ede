/*
 * Looks up a record by ID through the userexpress method name and returns
 * BasicBaseUserExpressResponse. Id is nullable and carries no attributes, so both null and 0 pass
 * validation.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户ID查询
    /// </summary>
	public class BasicUserExpressQueryByIdRequest : AbsNetGatewayRequest<BasicBaseUserExpressResponse>
	{
		protected override string ApiName()
		{
		    return "basic.userexpress.querybyid";
		}

		#region 参数
		        
		
		        /// <summary> 主键ID
		        /// </summary>
		        public long? Id { get; set; }
		
		#endregion
	}
}
