using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Parameter record. ID and ParameterID are strings here, and Enabled is an int? rather than
    /// the bool? used by the other items.
    /// </summary>
    public class BasicParameterItem
    {
        /// <summary>
        /// 主键
        /// </summary>			
        public string ID { get; set; }

        /// <summary>
        /// 分类代码
        /// </summary>			
        public string CategoryCode { get; set; }

        /// <summary>
        /// 父键
        /// </summary>			
        public string ParameterID { get; set; }

        /// <summary>
        /// 参数代码
        /// </summary>
        public string ParameterCode { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>			
        public string ParameterContent { get; set; }

        /// <summary>
        /// Worked has no comment of its own, and only its int? type is known from here.
        /// </summary>
        public int? Worked { get; set; }

        /// <summary>
        /// 有效性
        /// </summary>			
        public int? Enabled { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>			
        public int? DeletionStateCode { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>			
        public long? SortCode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>			
        public string Descroption { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>			
        public long? CreateUserId { get; set; }

        /// <summary>
        /// 创建用户
        /// </summary>			
        public string CreateBy { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>			
        public DateTime? CreateOn { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>			
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>					
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// 修改人姓名
        /// </summary>			
        public string ModifiedBy { get; set; }
    }

    /// <summary>
    /// Wraps a single parameter record.
    /// </summary>
    public class BasicParameterResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicParameterItem> { }
}
