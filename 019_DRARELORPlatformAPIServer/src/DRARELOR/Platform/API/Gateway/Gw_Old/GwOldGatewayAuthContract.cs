/*
 * Contract for the older gateway that carries no credentials: AppID and AppSecret stay null,
 * GatewayUrl is a single fixed endpoint, and Create returns a new empty dictionary.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Gateway.Gw_Old
{
    /// <summary>
    /// 快递之星鉴权类
    /// </summary>
    public class GwOldGatewayAuthContract : IAuthContract
    {
        public string GatewayUrl { get; }

        public string AppID { get; } = null;

        public string AppSecret { get; } = null;

        public GwOldGatewayAuthContract()
        {
            GatewayUrl = "http://gw.gateway.example/gateway.do";
        }

        public Dictionary<string, object> Create()
        {
            return new Dictionary<string, object>();
        }
    }
}
