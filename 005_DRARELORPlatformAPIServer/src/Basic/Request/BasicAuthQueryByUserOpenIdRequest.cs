/*
 * Defines the usercenter.authentication.querybyopenid request. It looks up a user by OpenId and is
 * answered with a BasicBaseUserResponse that wraps one BasicBaseUserItem.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAuthQueryByUserOpenIdRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.querybyopenid";
        }

        public string OpenId
        {
            get;
            set;
        }
    }
}
