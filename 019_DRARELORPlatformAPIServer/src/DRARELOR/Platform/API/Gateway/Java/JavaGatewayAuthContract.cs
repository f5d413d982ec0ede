/*
 * Holds a client's app id and secret for Java gateway calls, picks the gateway URL once from
 * DrarelorApiClient.ApiGatewayType when constructed, and builds the data_digest signature. Create
 * calls the data delegate each time it runs, so the digest reflects the request's data at that
 * moment rather than at construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using DRARELOR.Platform.API.Configuration;

namespace DRARELOR.Platform.API.Gateway.Java
{
    /// <summary>
    /// 全网接口网关处理
    /// </summary>
    public class JavaGatewayAuthContract : IAuthContract
    {
        /// <summary>
        /// Supplied by the request so the digest covers the data string the request itself
        /// produces.
        /// </summary>
        readonly Func<string> _builderDataJson;

        /// <summary>
        ///管理员ID
        /// </summary>
        public string AppID { get; }

        /// <summary>
        /// 密钥
        /// </summary>
        public string AppSecret { get; }


        public string GatewayUrl { get; }

        /// <param name="appID">IsvId</param>
        /// <param name="appSecret">认证Key</param>
        /// <param name="builderDataJson">请求数据体</param>
        public JavaGatewayAuthContract(string appID, string appSecret, Func<string> builderDataJson)
        {
            this._builderDataJson = builderDataJson;
            this.AppID = appID;
            this.AppSecret = appSecret;


            // Dev and Test share one address, Stg and Inside share another, and External or any
            // other value falls to the default address.
            switch (DrarelorApiClient.ApiGatewayType)
            {
                case EumApiGatewayType.Dev:
                    GatewayUrl = @"	http://203.0.113.34:9001/gateway.do";
                    break;
                case EumApiGatewayType.Test:
                    GatewayUrl = @"	http://203.0.113.34:9001/gateway.do";
                    break;
                case EumApiGatewayType.Stg:
                    GatewayUrl = @"http://gateway-internal.example/gateway.do";
                    break;
                case EumApiGatewayType.Inside:
                    GatewayUrl = @"http://gateway-internal.example/gateway.do";
                    break;
                default:
                    GatewayUrl = @"http://gateway.example/gateway.do";
                    break;
            }

        }

        public Dictionary<string, object> Create()
        {
            // The digest is Base64 of the MD5 of the data string followed directly by the secret,
            // encoded as UTF-8; for data "A1" and secret "k" the hashed text is "A1k".
            return new Dictionary<string, object>
            {
                { "data_digest", MD5Base64String(_builderDataJson() + AppSecret, Encoding.UTF8) },
            };
        }

        private string MD5Base64String(string str, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.Default;

            // 创建MD5类的默认实例：MD5CryptoServiceProvider
            var md5 = MD5.Create();
            // 计算传入字符串哈希值
            var hashResult = md5.ComputeHash(encoding.GetBytes(str));
            // The 16-byte MD5 hash becomes a 24-character Base64 string.
            return Convert.ToBase64String(hashResult);
        }
    }
}
