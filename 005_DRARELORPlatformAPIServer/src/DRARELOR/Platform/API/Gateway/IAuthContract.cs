using System.Collections.Generic;

namespace DRARELOR.Platform.API.Gateway
{
    /// <summary>
    /// 用于认证的客户端协议
    /// </summary>
    public interface IAuthContract
    {
        string AppID { get; }
        string AppSecret { get; }


        /// <summary>
        /// 创建 验证的参数
        /// </summary>
        /// <returns></returns>
        Dictionary<string, object> Create();


        string GatewayUrl { get; }
    }
}
