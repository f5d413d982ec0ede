using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// Only success or failure comes back, so the response type has no data payload.
    /// </summary>
    public class ZtClientLogAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.add";
        }

        //Mac    String        Mac地址
        public string Mac { get; set; }

        //OsVersion    String        操作系统版本
        public string OsVersion { get; set; }

        //AppVersion    String        Client安装版本
        public string AppVersion { get; set; }

        //UserID    BigInt    Y    登录人ID
        public long? UserID { get; set; }

        //UserName    String        登录人姓名
        public string UserName { get; set; }

        //CompanyID    BigInt        登录人所属网点ID
        public long? CompanyID { get; set; }

        //CompanyName    String        登录人所属网点名
        public string CompanyName { get; set; }


        //String

        // 客户端类型
        public string AppType { get; set; }
    }
}
