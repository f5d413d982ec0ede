/*
 * Signs JAPI requests with a single data_digest field: the Base64 MD5 of the request's data JSON
 * followed by the app secret, encoded as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DRARELOR.Platform.API.Gateway.Japi
{
    public class JapiGatewayAuthContract : IAuthContract
    {
        private readonly Func<string> _builderDataJson;

        public JapiGatewayAuthContract(string appID, string appSecret, Func<string> builderDataJson)
        {
            this._builderDataJson = builderDataJson;
            this.AppID = appID;
            this.AppSecret = appSecret;
            this.GatewayUrl = "http://japi.example/gateway.do";
        }

        public string AppID { get; }
        public string AppSecret { get; }
        public string GatewayUrl { get; }
        public Dictionary<string, object> Create()
        {
            // The delegate runs again on each Create, so the data JSON must serialize identically
            // here and when the request adds it to the body.
            return new Dictionary<string, object> { { "data_digest", MD5Base64String(this._builderDataJson() + this.AppSecret, Encoding.UTF8) } };

        }

        private string MD5Base64String(string str, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.Default;
            var provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            var data = encoding.GetBytes(str);
            byte[] hash = provider.ComputeHash(data);
            // A 16-byte MD5 hash always gives a 24-character Base64 string.
            return Convert.ToBase64String(hash);
        }
    }

}
