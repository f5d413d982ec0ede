/*
 * Builds a Java gateway request keyed by bill code and site code, whose reply type is
 * CainiaoGetSendResponse.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Java;
using DRARELOR.Platform.API.Server.Cainiao.Response;

namespace DRARELOR.Platform.API.Server.Cainiao.Request
{
    /// <summary>
    /// 天猫订单收货人信息
    /// </summary>
    public class CainiaoGetSendRequest : AbsJavaGatewayRequest<CainiaoGetSendResponse>
    {
        protected override string ApiName()
        {
            return "TBTBREC_GET_SEND_SMS";
        }

        /// <summary>
        /// JsonProperty renames BillCode and SiteCode to the upper-case BILLCODE and SITECODE when
        /// Newtonsoft.Json serializes the request.
        /// </summary>
        [JsonProperty("BILLCODE")]
        public string BillCode { get; set; }

        [JsonProperty("SITECODE")]
        public string SiteCode { get; set; }

        public override void Validate()
        {
            ParamValidator.Required("BillCode", BillCode);
            ParamValidator.Required("SiteCode", SiteCode);
        }
    }
}
