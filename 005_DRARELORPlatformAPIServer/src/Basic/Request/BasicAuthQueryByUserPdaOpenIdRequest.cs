/*
 * Defines the usercenter.authentication.querybypdaopenid request. It has the same OpenId field and
 * BasicBaseUserResponse result as BasicAuthQueryByUserOpenIdRequest and differs only in its
 * operation name.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAuthQueryByUserPdaOpenIdRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.querybypdaopenid";
        }

        public string OpenId
        {
            get;
            set;
        }
    }
}
