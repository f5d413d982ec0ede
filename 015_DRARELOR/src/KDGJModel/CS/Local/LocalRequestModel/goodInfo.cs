/*
 * Holds the fields of one goods entry for Newtonsoft.Json to read from or write to JSON, with each
 * JsonProperty attribute pairing a camelCase JSON key with an upper-case property. Every property
 * is a string, so quantities and amounts such as num, price, totalFee and payment are carried as
 * text, and any caller that needs numbers must parse them itself.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace DRARELOR.KDGJModel.CS.Local.LocalRequestModel
{
    /// <summary>
    /// The class has no constructor logic or validation, so under Newtonsoft.Json's default
    /// settings a key missing from the JSON leaves its property null. The trade number is read from
    /// the JSON key orderId into TID, so both names refer to the same value.
    /// </summary>
    public class goodInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }
        /// <summary>
        /// 交易编号
        /// </summary>
        [JsonProperty(PropertyName = "orderId")]
        public string TID { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        [JsonProperty(PropertyName = "picPath")]
        public string PIC_PATH { get; set; }
        /// <summary>
        /// 物品名称
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string TITLE { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty(PropertyName = "num")]
        public string NUM { get; set; }
        /// <summary>
        /// 物品ID
        /// </summary>
        [JsonProperty(PropertyName = "numIid")]
        public string NUM_IID { get; set; }
        /// <summary>
        /// SKU名称
        /// </summary>
        [JsonProperty(PropertyName = "skuPropertiesName")]
        public string SKU_PROPERTIES_NAME { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [JsonProperty(PropertyName = "totalFee")]
        public string TOTAL_FEE { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        [JsonProperty(PropertyName = "payment")]
        public string PAYMENT { get; set; }
        /// <summary>
        /// SKU属性
        /// </summary>
        [JsonProperty(PropertyName = "skuAttribute")]
        public string SKU_ATTRIBUTE { get; set; }
        /// <summary>
        /// SKU单位
        /// </summary>
        [JsonProperty(PropertyName = "skuUnit")]
        public string SKU_UNIT { get; set; }
        /// <summary>
        /// 物品的单价价格
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public string PRICE { get; set; }
        /// <summary>
        /// 类目ID
        /// </summary>
        [JsonProperty(PropertyName = "categoryId")]
        public string CATEGORY_ID { get; set; }
        /// <summary>
        /// 物品备注
        /// </summary>
        [JsonProperty(PropertyName ="remark")]
        public string REMARK { get; set; }
    }
}
