using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// The payload is an array of recovery log rows. It can be empty when nothing matches the
    /// SmsAccountReconverLogRequest filter.
    /// </summary>
    public class SmsRecoveryLogResponse : NetGatewayResponse<SmsRecoveryLogItem[]>
    {
    }
    /// <summary>
    /// 回收日志
    /// </summary>
    public class SmsRecoveryLogItem 
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 操作人员Code
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 回收人员账号
        /// </summary>
        public string RecoverUserCode { get; set; }
        /// <summary>
        /// 回收数量
        /// </summary>
        public int RecoverCount { get; set; }
        /// <summary>
        /// 分配前
        /// </summary>
        public int DistFrontCount { get; set; }
        /// <summary>
        /// 分配后
        /// </summary>
        public int DistAfterCount { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public int OperationType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }


}
