/*
 * Sends JSON gateway requests whose body merges the NetGatewayAuthContract signature fields with
 * AppVer, the method name and the whole request object under Data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace DRARELOR.Platform.API.Gateway.Net
{
    public abstract class AbsNetGatewayRequest<T> : AbsApiRequest<T> where T : AbsApiResponse, new()
    {

        protected override string ContentType
        {
            get { return "application/json"; }
        }


        public override void Auth(IApiClient client)
        {
            // Each Auth call creates a new contract and so a new GUID nonce.
            AuthContract = new NetGatewayAuthContract(client.AppID, client.AppSecret);
        }

        internal override Dictionary<string, string> BuildeHeaderParameters()
        {
            return new Dictionary<string, string>();
        }

        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            var dict = AuthContract.Create();
            // AppVer is the version of the assembly holding this code, not the caller's.
            dict.Add("AppVer", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            dict.Add("Method", ApiName());
            dict.Add("Data", this);
            return dict;
        }
    }
}
