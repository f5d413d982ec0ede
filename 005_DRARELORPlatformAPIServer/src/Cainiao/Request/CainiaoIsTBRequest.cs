/*
 * Builds a Java gateway request for a single bill code, answered by CainiaoIsTBResponse.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Java;
using DRARELOR.Platform.API.Server.Cainiao.Response;

namespace DRARELOR.Platform.API.Server.Cainiao.Request
{
    public class CainiaoIsTBRequest : AbsJavaGatewayRequest<CainiaoIsTBResponse>
    {
        protected override string ApiName()
        {
            return "ORDERSERVICEWRAPPER_ISTAOBAOORDER";
        }

        public string BillCode { get; set; }

        public override void Validate()
        {
            ParamValidator.Required("BillCode", BillCode);
        }

        /// <summary>
        /// Returns BillCode as is, with no JSON object or property name around it; Validate is the
        /// only check shown that it is set.
        /// </summary>
        protected override string BuilderDataJson()
        {
            return BillCode;
        }
    }
}
