/*
 * Sends auto-update details to cyvavik.clientlog.autoupdate: province ID and name, site ID and
 * name, an operation type, the last app version and a remark. Every field is nullable, so a caller
 * can fill in only what it knows, and any value left unset stays null.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtAutoUpdateConfigRequest : AbsNetGatewayRequest<ZtAutoUpdateConfigResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.autoupdate";
        }

        //Byte 省ID
        public long? ProvinceId { get; set; }

        //String 省名
        public string ProvinceName { get; set; }

        //BigInt 网点Id
        public long? SiteId { get; set; }

        //String 网点名
        public string SiteName { get; set; }

        //Int 操作类型
        public int? OpeType { get; set; }

        //String 最后一次更新APP版本
        public string LastAppVersion { get; set; }

        //String 备注
        public string Remark { get; set; }
    }
}
