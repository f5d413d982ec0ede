using DRARELOR.GatewayAgent.Services;

namespace DRARELOR.Scan.Models
{
    /// <summary>终端登录信息</summary>
    public class DeviceLoginInfo
    {
        /// <summary>设备编码</summary>
        public string Code { get; set; }
        /// <summary>设备密钥</summary>
        public string Secret { get; set; }
        /// <summary>产品编码</summary>
        public string ProductCode { get; set; }
        /// <summary>产品密钥</summary>
        public string ProductSecret { get; set; }

        /// <summary>设备信息</summary>
        public DeviceInfo Device { get; set; }
    }

    /// <summary>网关注册返回数据</summary>
    public class DeviceLoginResponse
    {
        /// <summary>设备编码</summary>
        public string Code { get; set; }
        /// <summary>设备密钥</summary>
        public string Secret { get; set; }
        /// <summary>设备名称</summary>
        public string Name { get; set; }
        /// <summary>Token</summary>
        public string Token { get; set; }
    }
}
