/*
 * Holds app credentials and produces the signed auth fields placed in gateway request bodies. The
 * constructor picks the gateway URL from the static DrarelorApiClient.ApiGatewayType, and any
 * unlisted value takes the default. Create computes a timestamp and an MD5 signature over AppID,
 * AppSecret, _appNotic, the timestamp and a fixed suffix. It returns four fields, and AppSecret
 * itself is not among them.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using DRARELOR.Platform.API.Configuration;

namespace DRARELOR.Platform.API.Gateway.Net
{
    /// <summary>
    /// 对外网关请求认证器
    /// </summary>
    public class NetGatewayAuthContract : IAuthContract
    {
        /// <summary>
        /// 接口分配的AppId
        /// </summary>
        public string AppID { get; private set; }
        /// <summary>
        /// 接口分配的AppSecret
        /// </summary>
        public string AppSecret { get; private set; }
        /// <summary>
        /// 网关地址
        /// </summary>
        public string GatewayUrl { get; private set; }
        /// <summary>
        /// Set once per instance and used both inside the signature and as the AppNotic field, so
        /// repeated Create calls on one contract reuse it.
        /// </summary>
        private readonly string _appNotic;

        /// <summary>
        /// Supplies a fresh GUID as _appNotic; AbsNetGatewayRequest.Auth builds a new contract on
        /// each call, so each Auth gets its own value.
        /// </summary>
        public NetGatewayAuthContract(string appID, string appSecret)
            : this(appID, appSecret, Guid.NewGuid().ToString())
        {

        }

        public NetGatewayAuthContract(string appID, string appSecret, string appNotic)
        {
            this.AppID = appID;
            this.AppSecret = appSecret;
            _appNotic = appNotic;
            // The URL is fixed at construction, so changing ApiGatewayType later does not affect
            // contracts that already exist.
            switch (DrarelorApiClient.ApiGatewayType)
            {
                case EumApiGatewayType.Dev:
                    this.GatewayUrl = "http://api.dev.internal.example/gateway";
                    break;
                case EumApiGatewayType.Test:
                    this.GatewayUrl = "http://api.test.internal.example/gateway";
                    break;
                case EumApiGatewayType.Stg:
                    this.GatewayUrl = "http://api.public.example/gateway";
                    break;
                case EumApiGatewayType.Inside:
                    this.GatewayUrl = "http://api.internal.example/gateway";
                    break;
                default:
                    this.GatewayUrl = "http://api.public.example/gateway";
                    break;
            }
        }

        /// <summary>
        /// 创建AuthContract
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Create()
        {
            // Seconds between local DateTime.Now and 1970-01-01 08:00, truncated to int; this
            // equals Unix time when the local zone is UTC+8. For example, one hour past that
            // instant gives 3600.
            var aliveTime = DateTime.Now - new DateTime(1970, 1, 1, 8, 0, 0);
            var appTimestamp = (int)aliveTime.TotalSeconds;
            var apiSign = Md5(string.Format("{0}@{1}@{2}@{3}@{4}", this.AppID, this.AppSecret, this._appNotic,
                appTimestamp, "DRARELOR.ApiGateway"));
            var dic = new Dictionary<string, object>();
            dic["AppID"] = this.AppID;
            dic["AppNotic"] = this._appNotic;
            dic["AppSign"] = apiSign;
            dic["AppTimestamp"] = appTimestamp.ToString();
            return dic;
        }


        private string Md5(string str)
        {
            var fromData = System.Text.Encoding.Default.GetBytes(str);
            using (var md5 = new MD5CryptoServiceProvider())
            {
                // The hash bytes come from Encoding.Default. They are written as lowercase hex
                // with the dashes removed, giving 32 characters.
                return BitConverter.ToString(md5.ComputeHash(fromData)).Replace("-", "").ToLower();
            }
        }
    }
}
