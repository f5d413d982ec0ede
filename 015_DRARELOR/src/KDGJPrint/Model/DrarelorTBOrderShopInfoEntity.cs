namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 订单中的物料
    /// </summary>
    public class DrarelorTBOrderShopInfoEntity
    {
        /// <summary>
        /// 商品标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 商品购买数量
        /// </summary>
        public string num_shangping { get; set; }
        /// <summary>
        /// 物料SKU信息，颜色分类等
        /// </summary>
        public string sku_shangping { get; set; }
        /// <summary>
        /// 交易总金额（商品金额+运费-优惠金额）含运费
        /// </summary>
        public string total_fee { get; set; }
        /// <summary>
        /// 该订单实付的运费金额，精确到小数点后两位
        /// </summary>
        public string payment { get; set; }
        /// <summary>
        /// 商品数字编号
        /// </summary>
        public string num_iid { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string tid { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string pic_path { get; set; }
    }
}
