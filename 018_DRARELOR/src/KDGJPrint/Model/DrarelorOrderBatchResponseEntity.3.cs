using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Model
{
    ///<summary>
    /// 获取订单号接口响应实体类
    ///</summary>
    public class DrarelorOrderBatchResponseEntity
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        /// <summary>
        /// Stays null when the reply has no "keys" field, so check before iterating.
        /// </summary>
        [JsonProperty("keys")]
        public DrarelorOrderBatchResponseEntityJsonTypes.Keys[] Keys { get; set; }
    }
}
