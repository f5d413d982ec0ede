/*
 * Holds the app ID and secret handed in by the signed request's Auth step, together with a fixed
 * gateway root that requests prefix to ApiName to form the URL. Create returns a new empty
 * dictionary on each call.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Gateway.Gw
{
    /// <summary>
    /// 快递之星鉴权类
    /// </summary>
    public class GwGatewayAuthContract : IAuthContract
    {
        public string GatewayUrl { get; }

        public string AppID { get; } = null;

        public string AppSecret { get; } = null;

        /// <param name="appID">应用ID</param>
        /// <param name="appSecret">应用密钥</param>
        public GwGatewayAuthContract(string appID, string appSecret)
        {
            AppID = appID;
            AppSecret = appSecret;
            GatewayUrl = "http://gw.gateway.example/";
        }

        public Dictionary<string, object> Create()
        {
            return new Dictionary<string, object>();
        }
    }
}
