/*
 * Saves an enable/disable flag through cyvavik.clientlog.savedisablehandle. UserCode names the
 * target, which its note says is an account or a device ID, SiteCode gives its owning site,
 * Enabled the new state and Operator who acted.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSaveDisableHandleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.savedisablehandle";
        }

        //UserCode 禁用对象（1.登录账号 2.设备ID）
        public string UserCode { get; set; }

        //SiteCode   归属网点（登录账号禁用时为归属公司；设备账号禁用时为其管理员账号绑定的公司）
        public string SiteCode { get; set; }

        //Enabled    true—启用  false—已禁用
        public bool Enabled { get; set; }

        //Operator    操作人
        public string Operator { get; set; }
    }
}
