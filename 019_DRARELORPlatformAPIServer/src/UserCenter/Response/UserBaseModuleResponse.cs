/*
 * Gateway reply whose payload is an array of UserBaseModuleItem.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
	public class UserBaseModuleResponse : NetGatewayResponse<UserBaseModuleItem[]>
	{

	}
}
