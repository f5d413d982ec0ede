/*
 * Base for form-encoded requests to the older gateway endpoint. The API name and the subclass's
 * Version go in headers, and the body has a single data field holding the whole request serialized
 * as JSON. Auth ignores the client, so no credentials are sent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Gw_Old
{
    /// <summary>
    /// 快递之星API
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class AbsGwOldGatewayRequest<T>: AbsApiRequest<T>
        where T : AbsApiResponse, new()
    {
        /// <summary>
        /// Each subclass supplies the value sent in the X-Ca-Version header.
        /// </summary>
        protected abstract string Version();

        protected override string ContentType
        {
            get { return "application/x-www-form-urlencoded"; }
        }

        public override void Auth(IApiClient client)
        {
            AuthContract = new GwOldGatewayAuthContract();           
        }
        internal override Dictionary<string, string> BuildeHeaderParameters()
        {
            return new Dictionary<string, string>() { { "X-ZOP-NAME", ApiName() }, { "X-Ca-Version", Version() } };
        }
        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            //构建body
            var body = new Dictionary<string, object>();
            body.Add("data", this.BuilderDataJson());

            return body;
        }
        protected virtual string BuilderDataJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
