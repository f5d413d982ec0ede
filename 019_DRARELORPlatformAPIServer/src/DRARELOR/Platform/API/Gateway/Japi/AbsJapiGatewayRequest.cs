/*
 * Builds form-encoded requests for the JAPI gateway: the request object's own JSON goes in a data
 * field, alongside its message type, the app ID as company_id and a digest from
 * JapiGatewayAuthContract.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Japi
{
    /// <summary>
    /// JAPI 请求基类
    /// </summary>
    public abstract class AbsJapiGatewayRequest<T> : AbsApiRequest<T> where T : AbsApiResponse, new()
    {
        protected override string ContentType
        {
            get { return "application/x-www-form-urlencoded"; }
        }

        public override void Auth(IApiClient client)
        {
            // Passes BuilderDataJson itself, so the digest is computed over the same JSON that
            // fills the data field.
            AuthContract = new JapiGatewayAuthContract(client.AppID, client.AppSecret, BuilderDataJson);
        }

        internal override Dictionary<string, string> BuildeHeaderParameters()
        {
            return new Dictionary<string, string>();
        }


        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            var dict = AuthContract.Create();
            dict.Add("data", BuilderDataJson());
            dict.Add("msg_type", ApiName());
            dict.Add("company_id", AuthContract.AppID);
            return dict;
        }

        protected virtual string BuilderDataJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }




}
