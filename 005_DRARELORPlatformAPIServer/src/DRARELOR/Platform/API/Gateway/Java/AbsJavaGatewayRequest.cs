/*
 * Base for requests sent to the Java gateway as form-encoded fields: Auth builds a signing
 * contract from the client's credentials, then the body combines that contract's digest with the
 * serialized request, its API name, the caller IP and the app ID.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DRARELOR.Configuration;
using DRARELOR.Platform.API.Configuration;
using DRARELOR.Platform.API.Driver;

namespace DRARELOR.Platform.API.Gateway.Java
{
    /// <summary>
    /// java 的请求，
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class AbsJavaGatewayRequest<T> : AbsApiRequest<T> where T : AbsApiResponse, new()
    {

        /// <summary>
        /// content 以表单格式提交请求参数
        /// </summary>
        protected override string ContentType => "application/x-www-form-urlencoded";


        /// <summary>
        /// 认证
        /// </summary>
        /// <param name="client"></param>
        public override void Auth(IApiClient client)
        {
            // Auth must run before the body is built, because BuilderBodyParameters reads the
            // AuthContract assigned here; the method group is passed so the digest signs the same
            // JSON that is sent as data.
            this.AuthContract = new JavaGatewayAuthContract(client.AppID, client.AppSecret, BuilderDataJson);
        }

        /// <summary>
        /// http 请求头的
        /// </summary>
        /// <returns></returns>
        protected override IDictionary<string, object> BuildeHeaderParameters()
        {
            //暂时没有 请求头的参数
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// http 的内容
        /// </summary>
        /// <returns></returns>
        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            var body = AuthContract.Create();

            body.Add("data", BuilderDataJson());
            body.Add("msg_type", this.ApiName());
            body.Add("IPADDR", DrarelorApiClient.GetIP());
            body.Add("company_id", AuthContract.AppID);
            return body;
        }


        /// <summary>
        /// Serializes the whole request object; overriding it changes both the data field and the
        /// digest in step.
        /// </summary>
        protected virtual string BuilderDataJson()
        {
            return JsonConvert.SerializeObject(this);
        }

    }

}
