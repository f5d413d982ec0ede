/*
 * Saves a login account's enabled state through cyvavik.clientlog.savedisableuser. It sends the
 * account, its site code and name, the province ID and name, the Enabled flag and the operator.
 * Enabled is a plain bool, so leaving it unset means false, which its note gives as the disabled
 * value.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSaveDisableUserRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.savedisableuser";
        }

        //UserCode 登录账号               
        public string UserCode { get; set; }

        //SiteCode   归属网网点(区分归属公司，暂时和SiteName一样)
        public string SiteCode { get; set; }

        //SiteName   归属网点(和SiteCode一样)             
        public string SiteName { get; set; }

        //Enabled    true—启用  false—已禁用
        public bool Enabled { get; set; }

        //ProvinceId 省ID    
        public string ProvinceId { get; set; }

        //ProvinceName 省名称          
        public string ProvinceName { get; set; }

        //Operator    操作人
        public string Operator { get; set; }
    }
}
