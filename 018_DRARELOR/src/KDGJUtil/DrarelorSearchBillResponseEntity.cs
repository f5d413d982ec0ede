using Newtonsoft.Json;

namespace DRARELOR.KDGJUtil
{
    /// <summary>
    /// 订单查询接口
    /// </summary>
    public class DrarelorSearchBillResponseEntity
    {
        /// <summary>
        /// 派件信息记录
        /// </summary>
        [JsonProperty(PropertyName = "traces")]
        public Trace[] Traces { get; set; }

        /// <summary>
        /// 派件信息
        /// </summary>
        public class Trace
        {
            /// <summary>
            /// 当前操作站点或者网点
            /// </summary>
            [JsonProperty(PropertyName = "acceptAddress")]
            public string AcceptAddress { get; set; }

            /// <summary>
            /// 操作时间
            /// </summary>
            [JsonProperty(PropertyName = "acceptTime")]
            public string AcceptTime { get; set; }

            /// <summary>
            /// 操作类型描述
            /// </summary>
            [JsonProperty(PropertyName = "remark")]
            public string Remark { get; set; }
        }
    }
}
