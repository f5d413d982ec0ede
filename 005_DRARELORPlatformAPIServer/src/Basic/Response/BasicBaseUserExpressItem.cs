using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Pricing record for one owner. The two surcharge fields are whole numbers (long?), so they
    /// carry no fractional amount.
    /// </summary>
    public class BasicBaseUserExpressItem
    {
        /// <summary>
        /// 业务范围
        /// </summary>
        public string OwnerRange { get; set; }
        /// <summary>
        /// 二段加价
        /// </summary>
        public long? TransferAddFee { get; set; }
        /// <summary>
        /// 三段加价
        /// </summary>
        public long? DispatchAddFee { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public long? ID { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateOn { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        public long? CreateUserID { get; set; }
        /// <summary>
        /// 创建用户名
        /// </summary>
        public string CreateBy { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifieOn { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        public long? ModifiedUserID { get; set; }
        /// <summary>
        /// 修改用户名
        /// </summary>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public long? OwnerID { get; set; }
    }

    public class BasicBaseUserExpressResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicBaseUserExpressItem> { }
}
