using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// Fields are nullable or reference types, so unset optional values go as null.
    /// </summary>
    public class DorbeLiaDetectionLogAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.insertscandetectionlog";
        }

        /// <summary>
        /// Nullable, so it can stay null when inserting.
        /// </summary>
        public long? Id { get; set; }

        //UserCode    否    登录账号    
        public string UserCode { get; set; }

        //Manufacturer    否    生产厂家    
        public string Manufacturer { get; set; }

        //DeviceNo    否    设备编号 （唯一）    
        public string DeviceNo { get; set; }

        //BuyTime    否    购买时间    
        public DateTime? BuyTime { get; set; }

        //ManufacturerContact    否    厂家对接人    
        public string ManufacturerContact { get; set; }

        //ManufacturerContactMobile    否    厂家对接人手机    
        public string ManufacturerContactMobile { get; set; }

        //Status    否    可用状态(0不可用  1可用  2未授权一次不能使用"防止买入太久未检查")    
        public int? Status { get; set; }
    }
}
