/*
 * Base for Java gateway requests that are sent as form-encoded bodies. Auth must run before the
 * body is built, since BuilderBodyParameters reads AuthContract. The contract holds the
 * BuilderDataJson delegate, so the signature and the data field come from the same method.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Java
{
    /// <summary>
    /// 非通用网关 JAVA系统
    /// </summary>
    public abstract class AbsJavaGatewayRequest<T> : AbsApiRequest<T> where T : AbsApiResponse, new()
    {
        protected override string ContentType => "application/x-www-form-urlencoded";

        public override void Auth(IApiClient client)
        {
            AuthContract = new JavaGatewayAuthContract(client.AppID, client.AppSecret, BuilderDataJson);
        }

        internal override Dictionary<string, string> BuildeHeaderParameters()
        {
            // No extra headers are added; the signature and app id travel in the form body.
            return new Dictionary<string, string>();
        }

        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            // Starts from the dictionary holding data_digest and adds the other fields;
            // Dictionary.Add throws if a key is added twice.
            var boby = AuthContract.Create();

            boby.Add("data", BuilderDataJson());
            boby.Add("msg_type", ApiName());
            boby.Add("IPADDR", DrarelorApiClient.GetIP());
            // company_id carries the AppID that Auth copied from the client.
            boby.Add("company_id", AuthContract.AppID);

            return boby;
        }

        /// <summary>
        /// 请求数据体
        /// </summary>
        protected virtual string BuilderDataJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
