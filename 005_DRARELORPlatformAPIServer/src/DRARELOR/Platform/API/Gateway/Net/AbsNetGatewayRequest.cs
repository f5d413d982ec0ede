/*
 * Base for requests sent to the external gateway as JSON. Auth builds a NetGatewayAuthContract
 * from the client's AppID and AppSecret. Headers stay empty, and the body wraps the signed auth
 * fields with this assembly's version, the API name and the request object itself.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DRARELOR.Platform.API.Gateway.Net
{
    /// <summary>
    /// 对外网网关的Api请求
    /// </summary>
    /// <typeparam name="T">对应的响应类型</typeparam>
    public abstract class AbsNetGatewayRequest<T> : AbsApiRequest<T> where T : AbsApiResponse, new()
    {
        protected override string ContentType { get { return "application/json"; } }

        public override void Auth(IApiClient client)
        {
            AuthContract = new NetGatewayAuthContract(client.AppID, client.AppSecret);
        }

        /// <summary>
        /// 构建请求的Header参数
        /// </summary>
        /// <returns></returns>
        protected override IDictionary<string, object> BuildeHeaderParameters()
        {
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// 构建请求Body
        /// </summary>
        /// <returns></returns>
        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            // Create returns a new dictionary holding AppID, AppNotic, AppSign and AppTimestamp,
            // so the keys added below do not collide with it.
            var dic = AuthContract.Create();
            dic.Add("AppVer", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            dic.Add("Method", this.ApiName());
            // The request object is serialized as the payload, so a derived request's public
            // properties become the Data fields sent to the gateway.
            dic.Add("Data", this);
            return dic;
        }
    }
}
