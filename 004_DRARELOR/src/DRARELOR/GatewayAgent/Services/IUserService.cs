/*
 * Contract for logging in with an account and password, holding a settable service factory.
 */
using System;

namespace DRARELOR.GatewayAgent.Services
{
    /// <summary>用户接口。用于获取颁发到当前设备的令牌，以及处理登录退出等</summary>
    public interface IUserService
    {
        /// <summary>设备服务工厂</summary>
        IServiceFactory _Factory { get; set; }

        void Login(String account, String password);
    }
}
