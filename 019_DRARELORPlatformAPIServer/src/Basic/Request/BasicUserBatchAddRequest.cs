/*
 * Names the batch user-add call and declares no parameters of its own, only the method name and
 * response type.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicUserBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.batchadd";
		}
	}
}
