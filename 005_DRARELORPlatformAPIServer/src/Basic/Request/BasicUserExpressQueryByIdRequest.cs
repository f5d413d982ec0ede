/*
 * Sends one Id to basic.userexpress.querybyid, typed to BasicBaseUserExpressResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicUserExpressQueryByIdRequest : AbsNetGatewayRequest<BasicBaseUserExpressResponse>
    {
        protected override string ApiName()
        {
            return "basic.userexpress.querybyid";
        }

        /// <summary>
        /// This is an unannotated nullable Int64, so a missing or zero Id passes validation.
        /// </summary>
        public Int64? Id { get; set; }
    }
}
