/*
 * Signs Java gateway requests: the gateway URL is chosen from the configured gateway type when the
 * contract is built, and each Create call serializes the request again and returns a data_digest
 * field computed over that JSON followed by the secret.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Configuration;
using DRARELOR.Platform.API.Configuration;

namespace DRARELOR.Platform.API.Gateway.Java
{


    /// <summary>
    /// Java 网关的认证方式
    /// 用 MD5(数据+密钥) 的 Base64 值来认证请求。
    /// </summary>
    public class JavaGatewayAuthContract : IAuthContract
    {
        /// <summary>
        /// Held as a delegate so the JSON is produced at signing time, not at construction.
        /// </summary>
        private readonly Func<string> _builderDataJson;

        public string AppID { get; }
        public string AppSecret { get; }

        public string GatewayUrl { get; }


        public JavaGatewayAuthContract(string appID, string appSecret, Func<string> builderDataJson)
        {
            _builderDataJson = builderDataJson;
            AppID = appID;
            AppSecret = appSecret;
            // Read once here from static configuration; changing it later does not affect an
            // existing contract.
            switch (DrarelorApiClient.ApiGatewayType)
            {
                case EumApiGatewayType.Dev:
                    GatewayUrl = "\thttp://203.0.113.34:9001/gateway.do";
                    break;
                case EumApiGatewayType.Test:
                    GatewayUrl = "\thttp://203.0.113.34:9001/gateway.do";
                    break;
                case EumApiGatewayType.Stg:
                    GatewayUrl = @"http://gateway-internal.example/gateway.do";
                    break;
                case EumApiGatewayType.Inside:
                    GatewayUrl = @"http://gateway-internal.example/gateway.do";
                    break;
                // External and any value outside the named cases use the public gateway.
                default:
                    GatewayUrl = @"http://gateway.example/gateway.do";
                    break;
            }
        }

        /// <summary>
        /// The digest is Base64(MD5(UTF-8 bytes of json + secret)); MD5 yields 16 bytes, so the
        /// result is always 24 characters ending in "==".
        /// </summary>
        public Dictionary<string, object> Create()
        {
            return new Dictionary<string, object>
            {
                ["data_digest"] = MD5Base64String(_builderDataJson() + AppSecret, System.Text.Encoding.UTF8),
            };
        }

        /// <summary>  
        /// MD5-Base64 加密字符串   
        /// </summary>  
        /// <param name="str"></param>  
        /// <param name="encoding">编码方式</param>  
        /// <returns></returns>  
        private string MD5Base64String(string str, System.Text.Encoding encoding = null)
        {
            // Create always passes UTF-8, so this fallback is not reached from Create.
            if (encoding == null)
            {
                encoding = System.Text.Encoding.Default;
            }
            var source = encoding.GetBytes(str);
            using (var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                return Convert.ToBase64String(md5.ComputeHash(source));
            }
        }
    }

}
