/*
 * Request with no fields whose API name is a slash path rather than the dotted names the other
 * requests use.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class ZtotransfercenterInsertRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The empty override means calling Validate never rejects this request.
        /// </summary>
        public override void Validate() { }

        protected override string ApiName()
        {
            return "ztotransfercenter/insert";
        }
    }
}
