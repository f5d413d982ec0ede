/*
 * Base for JSON gateway requests sent without credentials or extra headers. Auth ignores the
 * client, and GatewayUrl is the contract root plus ApiName. The body text comes from
 * GetBodyParameters, which serializes the whole request object with Json.NET, while
 * BuilderBodyParameters here is always empty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Gw_AP.Json
{
    public abstract class AbsJsonGatewayRequest<T>: AbsApiRequest<T>
        where T : AbsApiResponse, new()
    {
        protected override string ContentType
        {
            get { return "application/json"; }
        }

        public override void Auth(IApiClient client)
        {
            AuthContract = new JsonGatewayAuthContract();            
        }
        internal override string GatewayUrl
        {
            get
            {
                return this.AuthContract.GatewayUrl + this.ApiName();
            }
        }
        internal override Dictionary<string, string> BuildeHeaderParameters()
        {
            return new Dictionary<string, string>();
        }
        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            return new Dictionary<string, object>();
        }
        internal override string GetBodyParameters()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
