/*
 * Contract for form requests that carries no credentials: AppID and AppSecret stay null,
 * GatewayUrl is a fixed root, and Create returns a new empty dictionary.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Gateway.Gw_AP.Form
{
    public class FormGatewayAuthContract: IAuthContract
    {

        public string GatewayUrl { get; }

        public string AppID { get; } = null;

        public string AppSecret { get; } = null;

        public FormGatewayAuthContract()
        {
            GatewayUrl = "http://gw.gateway.example/";
        }

        public Dictionary<string, object> Create()
        {
            return new Dictionary<string, object>();
        }
    }
}
