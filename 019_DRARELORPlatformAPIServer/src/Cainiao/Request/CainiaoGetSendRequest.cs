/*
 * Request sent through the Japi gateway for the receiver's name and mobile for one bill code at a
 * given site, answered by CainiaoGetSendResponse. Both properties serialize under upper-case keys
 * rather than their C# names. Validate requires both BillCode and SiteCode before the request is
 * used, checking BillCode first.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Japi;
using DRARELOR.Platform.API.Server.Cainiao.Response;

namespace DRARELOR.Platform.API.Server.Cainiao.Request
{
    /// <summary>
    /// 根据运单号获取站点收寄件人信息
    /// </summary>
    public class CainiaoGetSendRequest : AbsJapiGatewayRequest<CainiaoGetSendResponse>
    {
        protected override string ApiName()
        {
            return "TBTBREC_GET_SEND_SMS";
        }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("BILLCODE")]
        public string BillCode
        {
            get;
            set;
        }

        /// <summary>
        /// 站点编码
        /// </summary>
        [JsonProperty("SITECODE")]
        public string SiteCode
        {
            get;
            set;
        }

        /// <summary>
        /// 业务验证
        /// </summary>
        public override void Validate()
        {
            ParamValidator.Required("BillCode", BillCode);
            ParamValidator.Required("SiteCode", SiteCode);
        }
    }
}
