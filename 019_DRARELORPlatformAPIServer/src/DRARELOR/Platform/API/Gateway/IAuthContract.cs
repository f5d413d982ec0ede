/*
 * The contract each request's Auth step creates: credentials, a gateway root, and Create.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Gateway
{
    public interface IAuthContract
    {
        string AppID { get; }

        string AppSecret { get; }

        Dictionary<string, object> Create();

        string GatewayUrl { get; }
    }
}
