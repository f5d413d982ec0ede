using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// Save counterpart of ZtQueryAuthorizationConfigRequest. A null Id inserts a new record.
    /// </summary>
    public class ZtSaveAuthorizationConfigRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.saveauthorizationConfig";
        }

        //Id	BigInt	N	ID，插入时写null
        public long? Id { get; set; }

        //ProvinceId	String	N	省Id    
        public string ProvinceId { get; set; }

        //省名             
        public string ProvinceName { get; set; }

        //SiteCode	String	Y	网点编码  
        public string SiteCode { get; set; }

        //SiteName	String	N	网点名      
        public string SiteName { get; set; }

        //三方日志模块发起模式(true：主动发起，false：被动发起)  
        public bool InitiateMode { get; set; }

        //修改时间     
        public DateTime ModifyTime { get; set; }

        //修改员工工号
        public string ModifyStaff { get; set; }
    }
}
